/*
 * Single-character segment codes, held as string constants so they can be compared directly with a
 * segment field taken from a line. An == comparison between strings is ordinal and case-sensitive,
 * so "a" does not match SEGMENTO_A.
 */
namespace MeldeVel.Infra.Arquivos.Layouts
{
    public static class Segmentos
    {
        public const string SEGMENTO_A = "A";
        public const string SEGMENTO_B = "B";
        public const string SEGMENTO_C = "C";
        public const string SEGMENTO_D = "D";
        public const string SEGMENTO_E = "E";
        public const string SEGMENTO_F = "F";
        public const string SEGMENTO_Z = "Z";
        public const string SEGMENTO_J = "J";
        public const string SEGMENTO_O = "O";
        public const string SEGMENTO_P = "P";
        public const string SEGMENTO_Q = "Q";
        public const string SEGMENTO_R = "R";
        public const string SEGMENTO_S = "S";
        public const string SEGMENTO_K = "K";
        public const string SEGMENTO_L = "L";
        public const string SEGMENTO_N = "N";
        public const string SEGMENTO_W = "W";
        public const string SEGMENTO_G = "G";
        public const string SEGMENTO_H = "H";
        public const string SEGMENTO_I = "I";
        public const string SEGMENTO_Y = "Y";
        /// <summary>
        /// SEGMENTO_5 is the only digit code; it is the string "5", not the int 5.
        /// </summary>
        public const string SEGMENTO_5 = "5";
        public const string SEGMENTO_T = "T";
        public const string SEGMENTO_U = "U";
        public const string SEGMENTO_X = "X";
    }
}
