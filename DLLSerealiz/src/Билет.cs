/*
 * Serializable ticket holding a read-only ticket number and a public list of its questions.
 */
using System;
using System.Collections.Generic;

namespace DLLSerealiz
{
    [Serializable]
    public class Билет
    {
        private string НомерБилетаv;
        public string НомерБилета { get { return НомерБилетаv; } }

        public List<Вопросы> СписокВопросов = new List<Вопросы>();
    }
}
