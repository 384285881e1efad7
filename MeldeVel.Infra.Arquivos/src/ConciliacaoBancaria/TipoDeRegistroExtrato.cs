/*
 * Record-type codes kept as one-character strings, so they compare directly with string fields;
 * four, six, seven and eight have no constant.
 */
namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria
{

    public class TipoDeRegistroExtrato
    {
        public const string RegistroZero = "0";
        public const string RegistroUm = "1";
        public const string RegistroDois = "2";
        public const string RegistroTres = "3";

        public const string RegistroCinco = "5";
        public const string RegistroNove = "9";
    }
}
