using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Santander.Cnab240.Registros
{
    /// <summary>
    /// FileHelpers maps the fields in declaration order, so the widths must add up to exactly 240
    /// characters and the field order must match the positions in the comments. Moving, adding or
    /// resizing a field shifts every field after it. Every field is a string except DataGeracao, so
    /// values such as the bank code, batch number and record type come back unconverted, with their
    /// leading zeros kept, and are never checked against the fixed values listed here. DataGeracao
    /// is parsed with the "ddMMyyyy" pattern, so an empty or malformed date makes the read of the
    /// line fail instead of producing a default date. HoraGeracao stays as six raw characters and
    /// is not merged into that DateTime.
    /// </summary>
    [FixedLengthRecord()]
    public class ExtratoCnab240SantanderHeaderArquivo
    {
        /// <summary>
        /// [001 - 003] - 033 - Código do banco saque - Smart
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        /// <summary>
        /// [004 - 007] - 0000 - Lote de serviço
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        /// <summary>
        /// [008 - 008] - 0 - Tipo de registro - Header de arquivo
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        /// <summary>
        /// [009 - 017] - Brancos
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// [018 - 018] - 0 - Tipo de inscrição - Sempre CNPJ  
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricao;

        /// <summary>
        /// [019 - 032] - 000000099999 - Número de inscrição da empresa - CNPJ
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        /// <summary>
        /// [033 - 052] - Código do convênio do banco para o cliente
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
        /// [103 - 132] - Nome do banco
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeBanco;

        /// <summary>
        /// [133 - 142] - Brancos
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// [143 - 143] - 1 - Código remessa retorno - Sempre 1
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRemessaRetorno;

        /// <summary>
        /// [144 - 151] - Data de geração do arquivo
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataGeracao;

        /// <summary>
        /// [152 - 157] - Hora da geração do arquivo
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraGeracao;

        /// <summary>
        /// [158 - 163] - Número sequencial do arquivo (NSA)
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeqNsa; 

        /// <summary>
        /// [164 - 166] - Versão do leiaute
        /// Contém o número da versão do leiaute do arquivo
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LayoutArquivo; 

        /// <summary>
        /// [167 - 171] - Densidade da gravação do arquivo
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Densidade; 

        /// <summary>
        /// [172 - 191] - Campo reservado do banco
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string ReservadoBanco;

        /// <summary>
        /// [192 - 211] - Campo reservado da empresa
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ReservadoEmpresa;  

        /// <summary>
        /// [212 - 240] - Brancos
        /// </summary>
        [FieldFixedLength(29)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}
