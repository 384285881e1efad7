/*
 * Maps the 240-column CNAB240 file trailer: 3+4+1+9+6+6+211 = 240. It carries the lot count and
 * record count, and the record type is 9.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240JALRAVIO.Registros
{
    [FixedLengthRecord()]
    public class BancoSantanderJalravioCob240Trailer
    {
        //==============================TRAILER DO ARQUIVO==============================================//

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        /// <summary>
        /// A shorter value is left-padded with 9s, e.g. "9" becomes "9999".
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '9')]
        public string LoteDeServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '9')]
        public string TipoDeRegistro = "9"; // 9 = Trailler do arquivo

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeLote;

        /// <summary>
        /// Total record count, zero-padded to six digits, e.g. 12 becomes "000012".
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistro;

        [FieldFixedLength(211)]
        [FieldAlign(AlignMode.Right)]
        public string Brancos2;
    }
}
