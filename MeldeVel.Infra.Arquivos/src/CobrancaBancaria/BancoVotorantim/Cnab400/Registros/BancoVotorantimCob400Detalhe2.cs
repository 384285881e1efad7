namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVotorantim.Cnab400.Registros
{
    using FileHelpers;
    using Conversores;

    /// <summary>A Classe BancoVotorantimCob400Detalhe2.</summary>
    [FixedLengthRecord(FileHelpers.FixedMode.ExactLength)]
    public class BancoVotorantimCob400Detalhe2
    {
        /// <summary>O Tipo de Registro.</summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "2";

        /// <summary>Código de Multa.</summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMulta;

        /// <summary>Data de Multa.</summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataMulta;

        /// <summary>Percentual de Multa.</summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal PercentualMulta;

        /// <summary>Brancos.</summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>Tipo de Pagamento Divergente.</summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoPagamentoDivergente;

        /// <summary>Percentual Mínimo.</summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string PercentualMinimo;

        /// <summary>Zeros.</summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros1;

        /// <summary>Percentual Máximo.</summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string PercentualMaximo;

        /// <summary>Zeros.</summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros2;

        /// <summary>Quantidade de Parcelas.</summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeParcela;

        /// <summary>Brancos.</summary>
        [FieldFixedLength(341)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>Número Sequencial do Registro no Arquivo.</summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
