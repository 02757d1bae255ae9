/*
 * Serializable record of one test question: its category, ticket number, text, five answer
 * choices, the stored correct-answer number, a picture name, and a settable answer the user chose.
 */
using System;

namespace DLLSerealiz
{
    [Serializable]
    public class Вопросы
    {
        private string КатегорияБилетаv;
        private string НомерБилетаv;
        private string Вопросv;
        private string ВариантОтвета1v;
        private string ВариантОтвета2v;
        private string ВариантОтвета3v;
        private string ВариантОтвета4v;
        private string ВариантОтвета5v;
        /// <summary>
        /// Unlike the other stored fields this is an int, so it defaults to 0, and it is exposed
        /// only through the read-only ПравильныйОтвет.
        /// </summary>
        private int ПравильныйОтветv;
        private string ИмяКартинкиv;

        public string КатегорияБилета { get { return КатегорияБилетаv; } }
        public string НомерБилета { get { return НомерБилетаv; } }
        public string Вопрос { get { return Вопросv; } }
        public string ВариантОтвета1 { get { return ВариантОтвета1v; } }
        public string ВариантОтвета2 { get { return ВариантОтвета2v; } }
        public string ВариантОтвета3 { get { return ВариантОтвета3v; } }
        public string ВариантОтвета4 { get { return ВариантОтвета4v; } }
        public string ВариантОтвета5 { get { return ВариантОтвета5v; } }
        public int ПравильныйОтвет { get { return ПравильныйОтветv; } }
        /// <summary>
        /// This is the only settable property, and its hidden backing field is serialized along
        /// with the private fields, because [Serializable] serialization covers every instance
        /// field.
        /// </summary>
        public int ОтвеченныйОтвет { get; set; }
        public string ИмяКартинки { get { return ИмяКартинкиv; } }
    }
}
