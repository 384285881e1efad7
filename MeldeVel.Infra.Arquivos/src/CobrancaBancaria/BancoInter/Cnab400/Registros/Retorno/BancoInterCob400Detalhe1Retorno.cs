#nullable disable

using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoInter.Cnab400.Registros.Retorno
{
    /// <summary>
    /// One 400-column detail line of type 1. FileHelpers maps the fields in the order they are
    /// declared, so a field's position is the sum of the widths before it. Their total is exactly
    /// 400, and adding, removing or resizing a field shifts every later column. Keep fields in
    /// declaration order and keep the total at 400.
    /// </summary>
    [FixedLengthRecord]
    public class BancoInterCob400Detalhe1Retorno
    {
        /// <summary>
        /// The "1" only applies when a record is written. On read, FileHelpers overwrites it with
        /// the first column of the line, so it does not filter lines of other types.
        /// </summary>
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        /// <summary>
        /// <para>Código de inscrição do Cedente(Sacador) perante o Banco, de acordo</para>
        /// <para> com a tabela abaixo:</para>
        /// <para>01 – CPF; 02 – CNPJ</para>
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public string TipoInscricaoEmpresa;

        /// <summary>
        /// <para>Nº da Inscrição: CPF ou CNPJ do Cedente(Sacador)</para>
        /// <para> para identificação no Banco – Campo Preenchido com zeros à esquerda.</para>
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoEmpresa;

        /// <summary>
        /// Columns 18-20 come before the 3-column company identification at 21-23.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoEmpresaNoBanco;

        /// <summary>
        /// <para>Agência do Cedente(Sacador) – Preencher com zeros à esquerda quando </para>
        /// <para>não for integralmente preenchido com o código da agência do Cedente</para>
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agecia;

        /// <summary>
        /// Columns 28-37, right after the 4-column branch at 24-27.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;

        /// <summary>
        /// <para>Número de Controle do Participante: Dados da empresa cliente</para>
        /// <para> para uso na conciliação dos registros de cobrança</para>
        /// </summary>
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDeControle;

        /// <summary>
        /// Columns 63-70. This filler is needed so that NossoNumero starts at column 71.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros2;

        /// <summary>
        /// Columns 71-81. This is the position that NossoNumeroBanco's comment says must hold the
        /// same number.
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Branco;

        /// <summary>
        /// Columns 87-89.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Carteira;

        /// <summary>
        /// Occurrence code at columns 90-91. It is read as text, so leading zeros are kept ("02"
        /// stays "02").
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Ocorrencia;

        /// <summary>
        /// <para>Data da ocorrência no banco</para>
        /// </summary>
        [FieldFixedLength(06)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataOcorrencia;

        /// <summary>
        /// <para>>Nº do documento atribuído pelo Cedente(Sacador)</para>
        /// <para>A informação desse campo deverá ser a mesma do campo registrado</para>
        /// <para> para título na posição 38 a 62</para>
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SeuNumero;

        /// <summary>
        /// <para>Nosso número – Número de identificação único do título no Sistema bancário.</para>
        /// <para>Não podem ser utilizados sequenciais e deverão possuir a mesma</para>
        /// <para> numeração do campo NOSSO-NUMERO(posição71 a 81)</para>
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumeroBanco;

        /// <summary>
        /// Kept as raw ddMMyy text and never parsed, so an all-zero or blank due date does not
        /// throw on read. The type 7 record parses its dates instead.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento;

        /// <summary>
        /// Columns 125-137. An empty or non-numeric value here fails conversion, and the whole line
        /// is rejected.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorTitulo;

        /// <summary>
        /// Banco cobrador
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoCobrador;

        /// <summary>
        /// Agencia cobradora
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobradora;

        /// <summary>
        /// <para>Espécie do Título: Tabela abaixo</para>
        /// <para>01 – DUPLICATA</para>
        /// <para>02 – NOTA PROMIS.</para>
        /// <para>04 – APOLICE</para>
        /// <para>05 – COBRANÇA SERIADA</para>
        /// <para>08 – NOTA DE CREDITO COMERCIAL</para>
        /// <para>09 – NOTA DE CREDITO EXPORTAÇÃO</para>
        /// <para>13 – NOTA DE CREDITO BANCARIO</para>
        /// <para>15 – NOTA DE CREDITO INDUSTRIAL </para>
        /// <para>16 – NOTA DE CREDITO RURAL</para>
        /// <para>17 – LETRA CAMBIAL</para>
        /// <para>18 – RECIBO</para>
        /// <para>30 – CONTRATO</para>
        /// <para>31 – CONFISSAO DE DIVIDA</para>
        /// <para>32 – DEBENTURES</para>
        /// <para>33 – DUPLICATA DE SERVIÇO</para>
        /// <para>34 – MENSALIDADE ESCOLAR</para>
        /// <para>35 – NOTA FISCAL = 66 - OUTROS</para>
        /// </summary>
        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EspecieTitulo;

        /// <summary>
        /// <para>Preenchido com branco</para>
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// Columns 160-172, the paid amount. Same conversion and failure rule as ValorTitulo.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal valorPago;

        /// <summary>
        /// Credit date, kept as text for the same reason as DataVencimento.
        /// </summary>
        [FieldFixedLength(06)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataCredito;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Columns 182-221. The payer name is left-aligned and space-padded, so trailing spaces
        /// remain in the value.
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomePagador;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// <para>CPF ou CNPJ  do Sacado</para>
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoPagador;

        /// <summary>
        /// Columns 241-380. This whole block is returned as one string, and any split into
        /// individual reason codes is left to the caller.
        /// </summary>
        [FieldFixedLength(140)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MotivoRejeicao;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        /// <summary>
        /// Columns 395-400, the line's sequence number within the file.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
