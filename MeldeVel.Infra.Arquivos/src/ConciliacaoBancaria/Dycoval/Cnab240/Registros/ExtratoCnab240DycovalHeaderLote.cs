using FileHelpers;

using MeldeVel.Infra.Arquivos.Conversores;

using System;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Dycoval.Cnab240.Registros
{
    /// <summary>
    /// ExactLength means the batch header line must be exactly 240 characters; the widths below add
    /// up to that.
    /// </summary>
    [FixedLengthRecord(FileHelpers.FixedMode.ExactLength)]
    public class ExtratoCnab240DycovalHeaderLote
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco; // 707

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteServico; // registro header (do arquivo) 0000 – para o Registro Header de Lote, igual a 0001 (Registro Header-Lote)

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro; // código do tipo de registro: registro header do arquivo 0 – para Registro Header de Lote: 1 (Registro Header do Lote)

        /// <summary>
        /// The reader's batch header check requires "E" here and "04" in TipoServico.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoOperacao; // E – para o Registro Header de Lote E- (extrato) 

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public string TipoServico; // 04 – para o Registro Header de Lote: 04 

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string FormaLancamento; // informação deverá ser zeros -> cliente deve ignorar 00+ 18-débito automático 17-pagamento de dividendos 13-pagamento de salários / honorários 47-pagamento de contas e tributos com códigos de barras 30-liquidação de títulos em cobrança 03-pagamento a fornecedores 29-reembolso de compras 28-pagamento de benefícios 01-crédito em conta corrente 07-liquidação de cobrança com autenrt cons de pagto 10-DOC para outros bancos 02-DOC para o mesmo banco 05-crédito em conta poupança do mesmo bco.

        /// <summary>
        /// Expected value "V06"; kept as text and not checked by the reader.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, '0')]
        public string VersaoLote; // V06 para extrato

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos; // brancos 

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricao; // 0-isento/não informado/1-CPF/2-CNPJ

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao; // informação deverá ser zeros -> cliente deve ignorar 

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Convenio; // número do convênio (20 brancos) 

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgencia;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta; // conta corrente/pagamento 

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoConta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DacAgenciaConta;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresa; // nome da empresa associada a conta 

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2; // brancos 

        /// <summary>
        /// Parsed as ddMMyyyy; a zero-filled date, which the bank sends when it has no separate
        /// balance date, is read as DateTime.MinValue.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(typeof(DataOuZerosConverter), "ddMMyyyy")]
        public DateTime DataSaldo; // Neste campo serão enviados a data do saldo inicial para os bancos que utilizam controles distintos para data de saldo e data do lançamento, caso contrário será enviado zeros.

        /// <summary>
        /// TwoDecimalsConverter treats the last two digits as cents, so "000000000000012345" reads
        /// as 123.45.
        /// </summary>
        [FieldFixedLength(18)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorSaldo; // Neste campo serão enviados o valor do saldo inicial para os bancos que assim se utilizam, caso contrário será enviado zeros.

        /// <summary>
        /// Single character status of the opening balance, blank when the bank does not use blocked
        /// balances.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SituacaoSaldo; // Neste campo serão enviados a situação do saldo inicial para os bancos que trabalham com o conceito de saldo bloqueado / desbloqueado, caso contrário será deixado em branco.<o:p> 21. SITU = A-Ativo ID = C-Cadastr.Saldo null = Saldo X-Suspenso 

        /// <summary>
        /// Single code for the balance position, blank when not used; the reader keeps it as text
        /// only.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string PosicaoSaldo; // Neste campo serão enviados a um código que represente a situação do saldo inicial para os bancos que trabalham com o conceito de saldo negativo e o Gerenciador Financeiro que trabalha apenas com saldo positivo, caso contrário será deixado em branco. Seguem os dois códigos utilizados informações de documentação do PagFor: I - Indisponível Q- Bloqueado em Cartório V- Valor Retido Em Clearing V- Saldo de Cheque Especial D- Saldo Devedor B- Bloqueio Judicial R- Resgate Automático S- Saldo Disponível<o:p> para o Gerenciador Financeiro 01 - Normal 02 - Bloqueio Judicial 03 – Aguardando a utilização do cheque especial 04 - Saldo Bloqueado 05 – Saldo Devedor 06 – Resgate Automático 07 – Valor Retido pela Clearing 03 = D-Único I-Inicial F-Final 

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoMoeda; // Neste campo será informado o tipo da moeda do saldo inicial, caso contrário será deixado em branco.<o:p> 

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SequenciaExtrato; // Neste campo serão enviados a seqüência do extrato preenchido com zeros caso o sistema do cliente não utilize esse conceito. 

        /// <summary>
        /// 62 trailing blanks close the record at the 240th character.
        /// </summary>
        [FieldFixedLength(62)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3; // Preencher com brancos.<o:p> 
    }
}
