using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Febraban.Cnab240.Registros
{
    /// <summary>
    /// Batch trailer record with the closing balance and totals; its widths must sum to 240 for
    /// FileHelpers to map it.
    /// </summary>
    [FixedLengthRecord()]
    public class ExtratoCnab240FebrabanTrailerLote
    {
        [FieldFixedLength(3)]                                     // 001 a 003  banco
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4)]                                     // 004 a 007  lote de serviço
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteServico;

        [FieldFixedLength(1)]                                     // 008 a 008  tipo registro
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro;

        [FieldFixedLength(9)]                                     // 009 a 017  brancos
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(1)]                                     // 018 a 018  tipo inscrição empresa
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricao;

        [FieldFixedLength(14)]                                    // 019 a 032  número da inscricao empresa
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        [FieldFixedLength(20)]                                    // 033 a 052  código do convênio no banco
        [FieldAlign(AlignMode.Left, ' ')]
        public string Convenio;

        [FieldFixedLength(5)]                                     // 053 a 057  agencia do titular da conta no banco
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1)]                                     // 058 a 058  digito da agencia do titular
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgencia;

        [FieldFixedLength(12)]                                    // 059 a 070  número da conta do titular no banco
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1)]                                     // 071 a 071  digito da conta do titular no banco
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoConta;

        [FieldFixedLength(1)]                                     // 072 a 072  digito da agencia e conta do titular
        [FieldAlign(AlignMode.Left, ' ')]
        public string DacAgenciaConta;

        [FieldFixedLength(34)]                                    // 073 a 106  brancos ou 0
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// All amounts here use two implied decimals and carry no sign of their own.
        /// </summary>
        [FieldFixedLength(18)]                                    // 107 a 124  valor total bloqueado acima de R$ 24 horas (em reais)
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public Decimal ValorBloqueadoAcima24;

        [FieldFixedLength(18)]                                    // 125 a 142  limite da conta (em reais)
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public Decimal ValorLimiteConta;

        /// <summary>
        /// Parsed as day-month-year, whereas the batch header keeps its balance date as
        /// year-month-day text; a blank value fails the read.
        /// </summary>
        [FieldFixedLength(8)]                                     // 143 a 150  data do saldo DDMMAAAA
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataSaldo;

        /// <summary>
        /// The sign comes from SituacaoSaldo, just as for the opening balance in the batch header.
        /// </summary>
        [FieldFixedLength(18)]                                    // 151 a 168  valor do saldo anterior (em reais)
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public Decimal ValorSaldo;

        [FieldFixedLength(1)]                                     // 169 a 169  situacao do saldo '+' ou '-' 
        [FieldAlign(AlignMode.Left, ' ')]
        public string SituacaoSaldo;

        /// <summary>
        /// The single character decides how the balance is read, and may hold '0' where a value is
        /// unavailable.
        /// </summary>
        [FieldFixedLength(1)]                                     // 170 a 170  status do saldo 'A' ou 'B' quando o saldo for disponivel e valor indisponivel deve ser apresentado '0'
        [FieldAlign(AlignMode.Left, ' ')]
        public string StatusSaldo;

        [FieldFixedLength(6)]                                     // 171 a 176  quantidade de registros do conciliador
        [FieldAlign(AlignMode.Right, '0')]
        public string QtdeRegistro;

        /// <summary>
        /// Debits and credits are kept apart as unsigned totals, so a net figure is credits minus
        /// debits.
        /// </summary>
        [FieldFixedLength(18)]                                    // 177 a 194  valor total de débitos ("negativos")
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public Decimal ValorTotalDebito;

        [FieldFixedLength(18)]                                    // 195 a 212  valor total de créditos ("positivos")
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public Decimal ValorTotalCredito;

        [FieldFixedLength(28)]                                    // 213 a 240  brancos
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}
