/*
 * Lists document models for billing parameters with explicit integer values from 0 to 53 and no
 * gaps; members are declared in the text order of those values (0, 1, 10 to 19, 2, 20 and so on),
 * not numeric order, and the number in a name or Description is not its value.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca
{
    public enum ParametroModeloEnum
    {
        [Description("Não Informado")]
        NaoDefinido = 0,

        [Description("Modelo 1")]
        Modelo1 = 1,

        /// <summary>
        /// Name and value differ here: Modelo11 is 10 and Modelo13 is 11, so look values up rather
        /// than deriving them from the model number.
        /// </summary>
        [Description("Modelo 11")]
        Modelo11 = 10,

        [Description("Modelo 13")]
        Modelo13 = 11,

        [Description("Modelo 14")]
        Modelo14 = 12,

        [Description("Modelo 15")]
        Modelo15 = 13,

        [Description("Modelo 16")]
        Modelo16 = 14,

        [Description("Modelo 17")]
        Modelo17 = 15,

        [Description("Modelo 18")]
        Modelo18 = 16,

        [Description("Modelo 20")]
        Modelo20 = 17,

        [Description("Modelo 21")]
        Modelo21 = 18,

        [Description("Modelo 22")]
        Modelo22 = 19,

        /// <summary>
        /// Modelo1A is 2, placed after the teens only by the text ordering; a new member needs an
        /// unused value, the next free one being 54.
        /// </summary>
        [Description("Modelo 1-A")]
        Modelo1A = 2,

        [Description("Modelo 25")]
        Modelo25 = 20,

        [Description("Nota Fiscal de Serviços")]
        NotaFiscaldeServicos = 21,

        [Description("NFFS")]
        Nffs = 22,

        [Description("RPA")]
        Rpa = 23,

        [Description("CF")]
        Cf = 24,

        [Description("NFSS")]
        Nfss = 25,

        [Description("R")]
        R = 26,

        [Description("EXTR")]
        Extr = 27,

        [Description("FAT")]
        Fat = 28,

        [Description("Modelo 1F")]
        Modelo1F = 29,

        [Description("Modelo 2")]
        Modelo2 = 3,

        [Description("Modelo 1AF")]
        Modelo1Af = 30,

        [Description("Modelo 4F")]
        Modelo4F = 31,

        [Description("Modelo 7F")]
        Modelo7F = 32,

        /// <summary>
        /// Modelo9 is 33, far from Modelo8 at 8 and Modelo10 at 9.
        /// </summary>
        [Description("Modelo 9")]
        Modelo9 = 33,

        [Description("Modelo 21F")]
        Modelo21F = 34,

        [Description("Modelo 22F")]
        Modelo22F = 35,

        [Description("Modelo 24")]
        Modelo24 = 36,

        [Description("Outra")]
        Outra = 37,

        [Description("Nada")]
        Nada = 38,

        /// <summary>
        /// NFe is 39 and NfSe is 46, both separate from NotaFiscaldeServicos at 21.
        /// </summary>
        [Description("NFe")]
        NFe = 39,

        [Description("Modelo 2-A")]
        Modelo2A = 4,

        [Description("Mista")]
        Mista = 40,

        [Description("Fora")]
        Fora = 41,

        [Description("Modelo 26")]
        Modelo26 = 42,

        [Description("Modelo 27")]
        Modelo27 = 43,

        [Description("Modelo CT-e")]
        ModeloCte = 44,

        [Description("Modelo 57")]
        Modelo57 = 45,

        [Description("NFS-e")]
        NfSe = 46,

        [Description("Modelo 1B")]
        Modelo1B = 47,

        [Description("Modelo 2E")]
        Modelo2E = 48,

        [Description("Modelo 8B")]
        Modelo8B = 49,

        [Description("Modelo 4")]
        Modelo4 = 5,

        [Description("Modelo 23")]
        Modelo23 = 50,

        [Description("Modelo 28")]
        Modelo28 = 51,

        [Description("Modelo 29")]
        Modelo29 = 52,

        [Description("Modelo D-1")]
        ModeloD1 = 53,

        [Description("Modelo 6")]
        Modelo6 = 6,

        [Description("Modelo 7")]
        Modelo7 = 7,

        [Description("Modelo 8")]
        Modelo8 = 8,

        [Description("Modelo 10")]
        Modelo10 = 9,
        /// <summary>
        /// NaoInformar is an alias of NaoDefinido, both 0, so converting 0 to a name may give
        /// either one.
        /// </summary>
        [Description("Não Informado")]
        NaoInformar = NaoDefinido
    }
}
