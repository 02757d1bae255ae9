/*
 * Serializable container for a list of tickets, which stays null until assigned.
 */
using System;
using System.Collections.Generic;

namespace DLLSerealiz
{

    [Serializable]
    public class КатегорияКласс
    {
        public List<Билет> СписокБилетов;
    }

}
