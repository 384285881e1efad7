using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Santander.Cnab240.Registros
{
    /// <summary>
    /// Each detail line of segment E (record type 3) is one statement entry. NumeroRegistro counts
    /// the detail records within the batch and is kept as text. DataContabil is kept as a raw
    /// eight-character string, while DataLancamento is parsed with "ddMMyyyy", so only the entry
    /// date can stop a line from being read. ValorLancamento is unsigned, with two implied decimal
    /// places through TwoDecimalsConverter, and whether it is a debit or a credit has to be read
    /// from TipoLancamento and NaturezaLancamento. CodigoHistorico and DescricaoHistorico keep the
    /// bank's history code and its text exactly as written, with padding, so any matching against a
    /// code table must allow for trailing spaces. NumeroDocumento runs to column 240 and closes the
    /// record, so any change to an earlier width must be balanced here.
    /// </summary>
    [FixedLengthRecord()]
    public class ExtratoCnab240SantanderSegmentoE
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
        /// [008 - 008] - 3 - Tipo de registro - Detalhe
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro;

        /// <summary>
        /// [009 - 013] - Sequencial
        /// Incrementa a cada registro do tipo "Detalhe" - inicia em 1
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, '0')]
        public string NumeroRegistro; 

        /// <summary>
        /// [014 - 014] - E - Código de segmento -> Segmento E = Extrato de Conta Corrente
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Segmento; 

        /// <summary>
        /// [015 - 017] - Brancos
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// [018 - 018] - 2 - Tipo de Inscrição
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricao;

        /// <summary>
        /// [019 - 032] - Número de inscrição da empresa
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        /// <summary>
        /// [033 - 052] - Código do Convênio
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Convenio; 

        /// <summary>
        /// [053 - 057] - 99999 - Prefixo da agencia
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        /// <summary>
        /// [058 - 058] - Dígito da agencia
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgencia;

        /// <summary>
        /// [059 - 070] - 999999999999 - Código/número cedente do banco  
        /// Número da conta corrente do cedente.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        /// <summary>
        /// [071 - 071] - 9 - Dígito da Cedente - (DAC)
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoConta;

        /// <summary>
        /// [072 - 072] - DAC da agência + Conta corrente do cedente
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DacAgenciaConta;

        /// <summary>
        /// [073 - 102] - Nome da empresa/cliente
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresa;

        /// <summary>
        /// [103 - 108] - Brancos
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// [109 - 111] - Natureza do lançamento
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NaturezaLancamento; 

        /// <summary>
        /// [112 - 113] - Tipo do Complemento
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoComplemento; 

        /// <summary>
        /// [114 - 133] - Complemento
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Complemento;  

        /// <summary>
        /// [134 - 134] - Isenção de CPMF
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CpmfIsento;

        /// <summary>
        /// [135 - 142] - Data Contábil
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataContabil;

        /// <summary>
        /// [143 - 150] - Data de lançamento
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataLancamento;

        /// <summary>
        /// [151 - 168] - Valor total do lançamento
        /// Determina o valor total do lançamento
        /// </summary>
        [FieldFixedLength(18)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorLancamento;

        /// <summary>
        /// [169 - 169] - Tipo de lançamento
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoLancamento; 

        /// <summary>
        /// [170 - 172] - Categoria de lançamento
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CategoriaLancamento; 

        /// <summary>
        /// [173 - 176] - Código do Histórico
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoHistorico;

        /// <summary>
        /// [177 - 201] - Descrição do Histórico
        /// </summary>
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DescricaoHistorico; 

        /// <summary>
        /// [202 - 240] - Número do documento
        /// </summary>
        [FieldFixedLength(39)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;  
    }
}
