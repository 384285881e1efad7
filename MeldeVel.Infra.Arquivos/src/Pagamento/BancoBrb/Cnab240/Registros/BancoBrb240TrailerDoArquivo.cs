/*
 * Maps the file trailer line, selected when a line starts with "07099999"; the reader registers
 * this type but copies none of its totals into the account data.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBrb.Cnab240.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoBrb240TrailerDoArquivo
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "070";
        /// <summary>
        /// Padded on the left with '9', so a shorter value written here fills out to the "9999" the
        /// selector expects.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '9')]
        public string CodigoDoLote;
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "9";
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TotalDaQuantidadeDeLotes;
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalDaQuantidadeDeRegistros;
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalDeRegistroConciliacao;
        [FieldFixedLength(205)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
