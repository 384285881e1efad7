using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBTG.Cnab240.Registros
{
    /// <summary>
    /// Fixed-width detail segment A, 240 columns. Each comment gives start column, end column and
    /// length. The field order must follow those columns, because FileHelpers reads fields in
    /// declaration order.
    /// </summary>
    [FixedLengthRecord]
    public class BancoBTGCob240DebSegmentoA
    {
        // 001 003 003 Código do banco na compensação M 999
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        // 004 007 004 Lote de serviço 9 Número seqüencial
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        // 008 008 001 Tipo de registro M 3
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        // 009 013 005 Número sequencial do registro no lote 9 Número seqüencial
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        // 014 014 001 Código de segmento do registro detalhe M A
        [FieldFixedLength(1)]
        public string Segmento = "A";

        // 015 015 001 Tipo de movimento M 9
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoMovimento;

        // 016 017 002 Código de movimento M 9
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimento;

        // 018 020 003 Brancos M Branco
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Branco;

        // 021 023 003 Código do Banco M 999
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBanco;

        // 024 028 005 Agência M 9999
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        // 029 029 001 Dígito da Agência M Branco
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgDigito;

        // 030 041 012 Número da Conta Corrente M Campo numérico com zeros à esquerda. No caso de conta de cobrança, preenchee os algarismos significativos à esquerda e os zeros não significativos à direita, posicionando o traço de dígito anterior ao último algarismo. Exemplo: depósito à conta 510625, posição 068 e 069 (carteira), posição 070 um espaços e o algarismo 5, posições 71 a 74 (agência) - 0741, posição 76 traço (-) e posição 77 o algarismo 5. Os códigos possíveis de cadastramento das contas de cobrança são: 510625 (carteira 4); 540800 (carteira 5)
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        // 042 042 001 Dígito Verificador da Conta M Numérico
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaDigito;

        // 043 043 001 Dígito Verificador da Ag/Conta M Numérico
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ag_ContaDigito;

        // 044 073 030  Nome do Pagador M Nome
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomePagador;

        // 074 093 020 Seu número a informação que o cliente quer ver no extrato
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        // 094 101 008 Data de lançamento do débito M DDMMAAAA
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public System.DateTime DataLacamentoDebito;

        // 102 104 003 Tipo da moeda M
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoMoeda;

        // 105 119 015 Quantidade de moeda M
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal QuantidadeMoeda;

        // 120 134 015 Valor do debito/lançamento M
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoLancamento;

        // 135 154 020 Nosso número 
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumero;

        // 155 162 008 Data do débito 
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDebito;

        // 163 177 015 Valor do débito 
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDebito;

        // 178 217 040 Informação 2 a Campo destino para informação ao sacado.
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Informacao2;

        // 218 219 002 Tipo de serviço
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoServico;

        // 220 229 010 Brancos
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Branco2;

        // 230 230 001 Aviso para o Débito Automático
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Aviso;

        // 231 240 010 Ocorrências para retorno
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;
    }
}
