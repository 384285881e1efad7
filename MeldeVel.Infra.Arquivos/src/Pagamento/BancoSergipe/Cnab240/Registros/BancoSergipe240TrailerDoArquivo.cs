/*
 * Maps the closing line of the file, record type "9". Columns 18 to 35 hold the lot count, the
 * total record count and a reconciliation count, and blanks fill the line out to 240 characters.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoSergipe.Cnab240.Registros
{
    /// <summary>
    /// CodigoDoLote is padded with the character '9' instead of '0', so a value of "9" is written
    /// as "9999". TotalDaQuantidadeDeLotes is an int while the other two counts are strings, and
    /// all three are zero-padded to six characters.
    /// </summary>
    [FixedLengthRecord]
    public class BancoSergipe240TrailerDoArquivo
    {
        //001-003
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco;

        //004-007
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '9')]
        public string CodigoDoLote;

        //008-008  
        //9- trailer do arquivo
        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "9";

        //009-017
        [FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        //018-023
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public int TotalDaQuantidadeDeLotes;

        //024-029
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string TotalDaQuantidadeDeRegistros;

        //030-035
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string TotalDeRegistroConciliacao;

        //036-240
        [FieldFixedLength(205), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

    }
}
