using FileHelpers;
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab240.Registros
{
    [FixedLengthRecord()]
    public partial class BancoItauCob240TrailerLote
    {
        #region Campo 001 a 008 (Cód. do serviço)
        /// <summary>
        /// Código fixo "341" (determinado pelo banco)
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, CharAlign.Zero)]
        public string Banco;

        /// <summary>
        /// Atribuído, em ordem sequencial, pelo Itaú para identificar o lote.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, CharAlign.Zero)]
        public string LoteDeServico;

        /// <summary>
        ///“5” (Preenchimento fixo)
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, CharAlign.Nine)]
        public string TipoDeRegistro = "5";
        #endregion

        #region Campo 009 a 017 (Brancos)
        /// <summary>
        /// (Preenchimento livre)
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, CharAlign.Space)]
        public string Brancos;
        #endregion

        #region Campo 018 a 023 (Quantitade de registros do lote)
        /// <summary>
        /// Número de registros no lote.
        /// Deverá ser igual a quantidade total de registros de tipo 1,3,5 existentes no lote.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, CharAlign.Zero)]
        public string QuantidadeRegistroLote;
        #endregion

        #region Campo 024 a 029 (Quantitade de títulos simples)
        /// <summary>
        /// Quantidade total de títulos de cobrança simples, existentes no lote.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, CharAlign.Zero)]
        public string QuantidadeTituloCobrancaSimples;
        #endregion

        #region Campo 030 a 046 (Valor total dos títulos de cobrança simples)
        /// <summary>
        /// Resultado da soma de valores dos títulos de cobrança simples, existentes no lote.
        /// </summary>
        [FieldFixedLength(17)]
        [FieldConverter(typeof(Infra.Arquivos.Conversores.TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, CharAlign.Zero)]
        public decimal ValorTituloCobrancaSimples;
        #endregion

        #region Campo 047 a 052 (Quantitade de títulos de cobrança vinculada)
        /// <summary>
        /// Quantidade total de títulos de cobrança vinculada, existentes no lote.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, CharAlign.Zero)]
        public string QuantidadeTituloCobrancaVinculada;
        #endregion

        #region Campo 053 a 069 (Valor total dos títulos de cobrança vinculada)
        /// <summary>
        /// Resultado da soma de valores dos títulos de cobrança vinculada, existentes no lote.
        /// </summary>
        [FieldFixedLength(17)]
        [FieldConverter(typeof(Infra.Arquivos.Conversores.TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, CharAlign.Zero)]
        public decimal ValorTituloCobrancaVinculada;
        #endregion

        #region Campo 070 a 115 (Zeros)
        /// <summary>
        /// “0000000000000000000000000000000000000000000000”
        /// </summary>
        [FieldFixedLength(46)]
        [FieldAlign(AlignMode.Right, CharAlign.Zero)]
        public string Zeros1;
        #endregion

        #region Campo 116 a 123 (Aviso de débito)
        /// <summary>
        /// Columns 116 to 123, zero-padded on the right. Field widths in this record add up to
        /// exactly 240: 3+4+1+9+6+6+17+6+17+46+8+117. Any width change must be offset in the
        /// trailing Brancos4 block or the line stops being 240 columns. The two 17-column totals
        /// are decimals run through TwoDecimalsConverter, while the counts are strings, so counts
        /// must already be formatted text when assigned. QuantidadeRegistroLote has to match the
        /// type 1, 3 and 5 records actually written to the lot.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, CharAlign.Zero)]
        public string AvisoBancario;
        #endregion

        #region Fim (Campo 124 até 240)
        /// <summary>
        /// (Preenchimento livre)
        /// </summary>
        [FieldFixedLength(117)]
        [FieldAlign(AlignMode.Left, CharAlign.Space)]
        public string Brancos4;
        #endregion
    }
}
