using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Santander.Cnab240.Registros
{
    /// <summary>
    /// The batch trailer (record type 5) closes one batch. ValorSaldo and DataSaldo hold the
    /// closing position, and ValorTotalDebito and ValorTotalCredito are the batch totals. With two
    /// implied decimal places, the opening balance plus the credits minus the debits should come to
    /// this balance, for example 100.00 + 50.00 - 30.00 = 120.00. The amount fields carry no sign,
    /// so that check needs SituacaoSaldo and StatusSaldo to supply the direction of the balance.
    /// QtdeRegistro stays a string, unlike the int counters in the file trailer, so any comparison
    /// has to parse it first. The fields at columns 107 to 142 come before the date and balance and
    /// must keep that order for column 143 onward to line up.
    /// </summary>
    [FixedLengthRecord()]
    public class ExtratoCnab240SantanderTrailerLote
    {
        /// <summary>
        /// [001 - 003] - 033 - Código do banco saque - Smart
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        /// <summary>
        /// [004 - 007] - 0001 - Lote de serviço
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteServico;

        /// <summary>
        /// [008 - 008] - 5 -Tipo de registro -> Trailer de lote
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro;

        /// <summary>
        /// [009 - 017] - Preenchido com branco
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos; 

        /// <summary>
        /// [018 - 018] - 9 - Tipo de inscrição
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricao;

        /// <summary>
        /// [019 - 032] - 999999999999 - CNPJ/CPF Cliente 
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        /// <summary>
        /// [033 - 052] - Código do convenio do cliente
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Convenio; 

        /// <summary>
        /// [053 - 057] - 99999 - Prefixo da agência
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        /// <summary>
        /// [058 - 058] - 9 - Dac da agência
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgencia;

        /// <summary>
        /// [059 - 070] - 999999999999 - Número da conta corrente do cedente
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        /// <summary>
        /// [071 - 071] - 9 - Dac da Cedente (DAC)
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoConta;

        /// <summary>
        /// [072 - 072] DAC da agência + da conta e cedente
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DacAgenciaConta;

        /// <summary>
        /// [073 - 106] - Brancos
        /// </summary>
        [FieldFixedLength(34)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// [107 - 124] - Informar o valor total do lançamento (carro forte) movimentado na conta, acima de R$ 24.999,99. 
        /// </summary>
        [FieldFixedLength(18)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorBloqueadoAcima24;

        /// <summary>
        /// [125 - 142] - Valor do Limite da conta corrente
        /// </summary>
        [FieldFixedLength(18)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorLimiteConta;

        /// <summary>
        /// [143 - 150] - Data do saldo
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataSaldo;

        /// <summary>
        /// [151 - 168] - Valor total do saldo
        /// </summary>
        [FieldFixedLength(18)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorSaldo;

        /// <summary>
        /// [169 - 169] - Situação do saldo
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SituacaoSaldo;

        /// <summary>
        /// [170 - 170] - Status do saldo
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string StatusSaldo;

        /// <summary>
        /// [171 - 176] - 999999 - Quantidades total de registros
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QtdeRegistro;

        /// <summary>
        /// [177 - 194] - Valor Total dos débitos (totalização de registro de débito)
        /// </summary>
        [FieldFixedLength(18)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTotalDebito;

        /// <summary>
        /// [195 - 212] - Valor Total Créditos (totalização de registro de crédito)
        /// </summary>
        [FieldFixedLength(18)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTotalCredito;

        /// <summary>
        /// [213 - 240] - Preenchido com branco
        /// </summary>
        [FieldFixedLength(28)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}
