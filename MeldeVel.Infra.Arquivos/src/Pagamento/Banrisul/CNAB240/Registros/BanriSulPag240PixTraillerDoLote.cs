using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Banrisul.CNAB240.Registros
{
    /// <summary>
    /// This is the batch trailer, record type 5. Its widths are 3+4+1+9+6+18+18+171+10 = 240.
    /// </summary>
    [FixedLengthRecordAttribute()]
    public class BanriSulPag240PixTraillerDoLote
    {
        #region Campos
        /*Taillher do Lote - Número: 5           Nome: Taillher de Lote
        - Pos. 001 a 003	Código do Banco 041
        - Pos. 004 a 007	Lote de Serviço 9999
        - Pos. 008 a 008	Registro	5
        - Pos. 009 a 017	Branco
        - Pos. 018 a 023	Total de registros no Lote
        - Pos. 024 a 041	Somatório de Valores
        - Pos. 042 a 059 Somatório de Quantidades de Moeda
        - Pos. 060 a 230	Brancos
        - Pos. 231 a 240	Ocorrências
                */
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco = "041";

        [FieldFixedLength(4), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;

        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "5";

        [FieldFixedLength(9), FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;

        /// <summary>
        /// This total is limited to 6 digits.
        /// </summary>
        [FieldFixedLength(6), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public int TotalDeRegistrosNoLote;

        /// <summary>
        /// The amount is written through TwoDecimalsConverter into 18 zero-padded columns, so the
        /// sum of the batch's payments must fit that width.
        /// </summary>
        [FieldFixedLength(18), CampoObrigatorio, FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal SomatarioDeValores;

        [FieldFixedLength(18), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal SomatarioQuantidadeMoeda;     

        [FieldFixedLength(171), FieldAlign(AlignMode.Right, ' ')]
        public string Brancos1;

        [FieldFixedLength(10), FieldAlign(AlignMode.Right, '0')]
        public string Ocorrencias;

        #endregion Campos
    }
}
