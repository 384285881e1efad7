using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Santander.Cnab240.Registros
{
    /// <summary>
    /// This is the batch header (record type 1) for a statement batch. It uses the same 240-column
    /// layout as the other records, and columns 1 to 102 hold the same fields as the file header.
    /// DataSaldo and ValorSaldo give the opening position, which a reader can compare with the
    /// closing balance in the batch trailer. ValorSaldo goes through TwoDecimalsConverter, so its
    /// 18 digits are read as an amount with two implied decimal places, for example
    /// "000000000000012345" for 123.45, assuming the converter does what its name says. The sign is
    /// not part of the number: it is carried separately in the one-character SituacaoSaldo and
    /// PosicaoSaldo fields, so a consumer has to combine them. TipoServico and VersaoLote are
    /// declared left-aligned with '0' as the fill character, unlike the other numeric fields.
    /// </summary>
    [FixedLengthRecord()]
    public class ExtratoCnab240SantanderHeaderLote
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
        /// [008 - 008] - 1 - Tipo de registro - Header de lote
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro; 

        /// <summary>
        /// [009 - 009] - Tipo de operação -  Fixo "E" (Extrato de Conta Corrente)
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoOperacao;

        /// <summary>
        /// [010 - 011] - Tipo de serviço - Sempre 30 – Conciliação Bancária
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public string TipoServico;

        /// <summary>
        /// [012 - 013] - Forma de lançamento
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string FormaLancamento;  

        /// <summary>
        /// [014 - 016] - Versão do leiaute do registro de lote
        /// Contém o número da versão do leiaute de lote
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, '0')]
        public string VersaoLote;    

        /// <summary>
        /// [017 - 017] - Branco
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// [018 - 018] - Tipo de inscrição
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
        /// [073 - 102] - Nome da empresa (Cliente)
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresa;

        /// <summary>
        /// [103 - 142] - Brancos
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// [143 - 150] - Data do saldo 
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(typeof(DataOuZerosConverter), "ddMMyyyy")]
        public DateTime DataSaldo;

        /// <summary>
        /// [151 - 168] - Valor total do saldo
        /// Determina o valor total do saldo
        /// </summary>
        [FieldFixedLength(18)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorSaldo;

        /// <summary>
        /// [169 - 169] - Situação do saldo - "A" Pendente / C – Conciliado
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SituacaoSaldo;

        /// <summary>
        /// [170 - 170] - Tipo de posição do Saldo
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string PosicaoSaldo;

        /// <summary>
        /// [171 - 173] - Tipo de moeda
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoMoeda;
      
        /// <summary>
        /// [174 - 178] - Sequencia extrato
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SequenciaExtrato;

        /// <summary>
        /// [179 - 240] - Brancos
        /// </summary>
        [FieldFixedLength(62)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3; 
    }
}
