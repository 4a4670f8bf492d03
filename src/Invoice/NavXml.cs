using System;

namespace Converter
{
    public class szamla_tipus
    {
        public nem_kotelezo_tipus nem_kotelezo { get; set; }
    }

    public class nem_kotelezo_tipus
    {
        public DateTime fiz_hatarido { get; set; }
    }
}
