/*
 * Maps a batch header of the statement as a fixed-length record whose widths, in declaration
 * order, add up to 240 characters. The reader recognises it by record type "1" at index 7,
 * operation "E" at index 8 and service "04" at indexes 9 and 10. When building transactions, the
 * reader does not read any of its fields.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Pagamento;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BancoTokio.Cnab240.Registros
{
    [FixedLengthRecordAttribute]
    public class ExtratoCnab240BancoTokioHeaderLote
    {
        /// <summary>
        /// The first eight characters hold the bank code, batch number and record type, and the
        /// record selector needs "456" here and "1" in the type position.
        /// </summary>
        [CampoObrigatorio]
        [FieldFixedLength(3)]
        public string CodigoDoBanco = "456";
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoLote;
        [CampoObrigatorio]
        [FieldFixedLength(1)]
        public string TipoDeRegistro = "1";
        /// <summary>
        /// Index 8, which the record selector tests against "E".
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoOperacao;
        /// <summary>
        /// Indexes 9 and 10, which the record selector tests against "04".
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right,'0')]
        public string TipoServico;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string FormaDePagamento;
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string VersaoDoLayout;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos1;
        [CampoObrigatorio]
        [FieldFixedLength(1)]
        public int TipoDaInscricaoDaEmpresa;
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDoConvenio;
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DigitoDaAgencia;
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoDaConta;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DigitoAgenciaEConta;
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
        /// <summary>
        /// The opening balance date, amount, situation and position have no converter attached, so
        /// their raw zero-padded text is kept as strings.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataSaldoInicial;
        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorDoSaldoInicial;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SituacaoDoSaldoInicial;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string PosicaoDoSaldoInicial;
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeMoeda;
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencialExtrato;
        /// <summary>
        /// The closing 62 blanks bring the record to exactly 240 characters, so any width change
        /// above must be balanced here.
        /// </summary>
        [FieldFixedLength(62)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

    }
}
