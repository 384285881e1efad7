/*
 * Maps each 200-character posting line to fields, in declaration order, through FileHelpers
 * fixed-length attributes. The reader turns each such record into one ExtratoTransacao. The
 * selector recognises the line by TipoDeRegistro and TipoServico.
 */
namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BancoDoBrasil.Deb558Deb668.Registros {
    using System;
    using FileHelpers;
    using MeldeVel.Infra.Arquivos.Conversores;

    [FixedLengthRecord]
    public class ExtratoDeb558Deb668RegistroLancamento
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistro;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricao;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Inscricao;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string PrefixoAgencia;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')] 
        public string Zeros1;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')] 
        public string ContaDoCliente;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DigitoDaContaDoCliente;

        /// <summary>
        /// At offset 41, "1" routes the line to this class rather than to the two balance record
        /// types.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        /// <summary>
        /// These three characters are matched exactly against the layout's category keys, e.g.
        /// "201", to choose debit or credit.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CategoriaLancamento;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroLancamento;
        
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left)]
        public string LiteralCodigoNumerico;

        /// <summary>
        /// The reader's Documento comes from the 15-character NumeroDocumento further down, not
        /// from this field.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')] 
        public string NumeroDoDocumento;
        
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataLancamento;

        /// <summary>
        /// TwoDecimalsConverter turns these 18 characters into the amount copied to
        /// ValorLancamento.
        /// </summary>
        [FieldFixedLength(18)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Left, '0')]
        public decimal ValorLancamento;

        /// <summary>
        /// Kept as text; the reader converts it with ddMMyy and uses DataLancamento instead when
        /// that yields DateTime.MinValue.
        /// </summary>
        [FieldFixedLength(6)]
        public string DataBalancete;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')] 
        public string NumeroLote;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')] 
        public string PrefixoAgenciaOrigem;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')] 
        public string CodigoCompeBancoOrigem;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string IdentificadorCpmf;

        /// <summary>
        /// The reader copies this field into ContaOrigem.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos1;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left)]
        public string CodigoSubHistorico;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDocumento;

        [FieldFixedLength(23)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(8)]
        public string DataBalancete2;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataLancamento2;

        /// <summary>
        /// At offset 189, this must read "04" for the line to be accepted as any detail record.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoServico;

        /// <summary>
        /// At offset 191; when blank or all zeros, the reader uses the header's CodigoDoBanco as
        /// the transaction's bank.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoCompeBb;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialDoRegistro;
    }
}
