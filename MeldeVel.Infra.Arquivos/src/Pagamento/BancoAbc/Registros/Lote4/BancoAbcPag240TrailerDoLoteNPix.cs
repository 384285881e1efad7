using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoAbc.Registros.Lote4
{
    /// <summary>
    /// Header do Titulo do Cobrança do Banco
    /// </summary>
    [FixedLengthRecord()]
    public class BancoAbcPag240TrailerDoLoteNPix
    {
        #region [ Public fields ]

        /// <summary> 3.N - Codigo do banco 
        /// </summary>
        [FieldFixedLength(3)]
        public string CodigoDoBanco = "246";

        /// <summary> 4.N - Numero do lote
        /// </summary>
        [FieldAlign(AlignMode.Right, '0')]
        [FieldFixedLength(4)]
        public int CodigoDoLote;

        /// <summary> 5.N - Tipo de registro
        /// </summary>
        [FieldFixedLength(1)]
        public string TipoDeRegistro = "5";

        /// <summary> 6.N - Brancos
        /// </summary>
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldFixedLength(9)]
        public string Brancos1;

        /// <summary> 7.N - Total de registros no lote
        /// </summary>
        [FieldAlign(AlignMode.Right, '0')]
        [FieldFixedLength(6)]
        public int TotalDaQuantidadeDeRegistrosDoLote;

        /// <summary> 8.N - Total dos valores do lote 
        /// </summary>
        [FieldAlign(AlignMode.Right, '0')]
        [FieldFixedLength(18)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal TotalValorPrincipal;

        /// <summary> 9.N - Brancos a
        /// </summary>
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldFixedLength(189)]
        public string Brancos2;

        /// <summary> Ocorrencias para retorno
        /// </summary>
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldFixedLength(10)]
        public string Ocorrencias;
        #endregion [ Public fields ]
    }
}
