using System;

namespace Examen_C_Free
{
    /// <summary>
    /// Содержимое файла "Setting.dat": слоты 0–3 — флаги звука, AV, AB и SA (1 — включено),
    /// слот 4 — сколько раз уже задан вопрос про геолокацию.
    /// </summary>
    [Serializable]
    public class MassivSetting
    {
        public int[] MassSetting = new int[5];
    }

    /// <summary>
    /// Режим старта, записываемый в слот 0 при первом запуске.
    /// </summary>
    public enum TipRejimaStart
    {
        Random = 0
    }
}
