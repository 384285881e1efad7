/*
 * Maps one posting line of a Bradesco CNAB 200 statement for FileHelpers. Fields are read in
 * declaration order, so each start is the sum of the lengths before it, and the lengths add to
 * 200, the exact length ExactLength demands. The reader builds one transaction from each instance,
 * taking the account, category, history, value and dates.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
 
 
namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Bradesco.Cnab200.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class ExtratoCnab200BradescoLancamento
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
        public string RazaoConta;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaDoCliente;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaDoClienteDigito;

        /// <summary>
        /// Index 41; the selector picks this class only when this is "1".
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        /// <summary>
        /// Index 42–44; this raw text is the key into the layout's category tables, so spaces or
        /// changed padding would miss every key.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CategoriaLancamento;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroLancamento;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string HistoricoDoLancamento;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoDocumento;

        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataLancamento;

        /// <summary>
        /// Index 86–103, 18 characters, converted by TwoDecimalsConverter.
        /// </summary>
        [FieldFixedLength(18)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Left, '0')]
        public decimal ValorLancamento;

        /// <summary>
        /// The reader does not use this field; the debit/credit class comes from the category table
        /// instead.
        /// </summary>
        [FieldFixedLength(1)]
        public string TipoDebitoCredito;

        [FieldFixedLength(32)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string ComplementoHistorico;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Reservado;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDocumentoReal;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Reservado2;

        /// <summary>
        /// Kept as text so the reader can parse it as ddMMyyyy and fall back to DataLancamento.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataProcessamento;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Reservado3;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoLancamento;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Index 189–190, which the selector requires to be "04".
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoServico;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoCompeBb;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialDoRegistro;
    }
}
