using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Banrisul.CNAB240.Registros
{
    /// <summary>
    /// This is the file trailer, record type 9. Its widths are 3+4+1+9+6+6+6+205 = 240.
    /// </summary>
    [FixedLengthRecordAttribute()]
    public class BanriSulPag240PixTraillerDoArquivo
    {
        #region Campos

        /*- Pos. 001 a 003	Código do Banco no Compensação
        - Pos. 004 a 007	Lote de Serviço 9999
        - Pos. 008 a 008	Registro 9
        - Pos. 009 a 017	Branco
        - Pos. 018 a 023	Quantidade de lotes no arquivo
        - Pos. 024 a 029	Quantidade de Registros no Arquivo
        - Pos. 030 a 035	Zeros
        - Pos. 036 a 240	Branco*/
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco = "041";

        /// <summary>
        /// This field is padded with '9', so an empty value writes "9999", the fixed service batch
        /// number for the trailer.
        /// </summary>
        [FieldFixedLength(4), CampoObrigatorio, FieldAlign(AlignMode.Right, '9')]
        public string LoteDeServico;

        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "9";

        [FieldFixedLength(9), FieldAlign(AlignMode.Right, ' ')]
        public string Branco;

        /// <summary>
        /// These counts are limited to 6 digits, so up to 999999 batches or records.
        /// </summary>
        [FieldFixedLength(6), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeTotalDeLotesNoArquivo;

        [FieldFixedLength(6), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeDeRegistrosNoArquivo; 

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public int Zeros;

        [FieldFixedLength(205), FieldAlign(AlignMode.Right, ' ')]
        public string Branco2;

        #endregion Campos
    }
}
