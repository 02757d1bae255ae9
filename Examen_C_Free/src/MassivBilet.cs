using System;

namespace Examen_C_Free
{
    /// <summary>
    /// Содержимое файла "Otvet.dat": [категория 0–3 для B, C, D, E; номер билета − 1],
    /// 0 — не решался, 1 — сдан, 2 — не сдан.
    /// </summary>
    [Serializable]
    public class MassivBilet
    {
        public int[,] MassBilet = new int[4, 14];
    }

    /// <summary>
    /// Содержимое файла "OtvetMarafon.dat": [категория; номер билета − 1; номер вопроса − 1] =
    /// данный ответ, 0 — ответа нет.
    /// </summary>
    [Serializable]
    public class MassivBiletMarafon
    {
        public int[,,] MassBiletMarafon = new int[4, 14, 8];
    }
}
