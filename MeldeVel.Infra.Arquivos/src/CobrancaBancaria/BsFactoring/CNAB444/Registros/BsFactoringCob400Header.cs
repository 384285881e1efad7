using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BsFactoring.CNAB444.Registros
{
    /// <summary>
    /// Header record, written once as the first line of the file. Its field widths add up to 400,
    /// so a change in any width must be balanced in the blank fillers to keep the line length.
    /// </summary>
    [FixedLengthRecord]
    public class BsFactoringCob400Header
    {
        /// <summary>
        /// [Tamanho: 1] - Tipo do Registro
        /// [Posição 001] - 9º (nono) caractere da linha correspondente à coluna 1. <0> = Tipo de registro HEADER
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0"; //Fixo

        /// <summary>
        /// [Tamanho: 1] - Código de Remessa
        /// [Posição 002-002] - 10º (dez) caractere da linha correspondente à coluna 2. <1> = REMESSA
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int CodigoRemessa;

        /// <summary>
        /// [Tamanho: 7] - Literal de Remessa
        /// [Posição 003-009] - É digitado do 11º (décimo primeiro) ao 17º (décimo sétimo) caractere da linha correspondente à coluna 2 "REMESSA" com alinhamento à esquerda.
        /// </summary>
        [FieldFixedLength(7), FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRemessa = "REMESSA"; //Fixo

        /// <summary>
        /// [Tamanho: 2] - Código de Serviço
        /// [Posição 010-011] - 18º (décimo oitavo) e 19º (décimo nono) caracteres da linha correspondente à coluna 2 "01"
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoServico;

        /// <summary>
        /// [Tamanho: 15] - Literal de Serviço
        /// [Posição 012-026] - 20º (vigésimo) ao 34º (trigésimo quarto) caractere da linha correspondente à coluna 2 "COBRANCA" com o espaçamento do campo à direita ("COBRANCA      ").
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico = "COBRANCA"; //Fixo

        /// <summary>
        /// [Tamanho: 20] - Código da Empresa
        /// [Posição 027-046] - À 14 caractere é obrigatório. Conta Corrente do cedente.
        /// </summary>
        [FieldFixedLength(20), FieldAlign(AlignMode.Right, '0')]
        public string CodigoEmpresa;

        /// <summary>
        /// [Tamanho: 30] - Nome da Empresa
        /// [Posição 047-076] - Nome da Empresa com o seu espaçamento à esquerda para preenchimento do mesmo.
        /// </summary>
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresa;

        /// <summary>
        /// [Tamanho: 3] - Número do banco
        /// [Posição 077-079] - Número do Banco na Câmara de Compensação (233)
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string NumeroBanco;

        /// <summary>
        /// [Tamanho: 15] - Nome do Banco
        /// [Posição 080-094] - Nome do Banco por extenso com o espaçamento à direita para preenchimento do mesmo.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string NomeBanco = "BSFIDC"; //fixo

        /// <summary>
        /// [Tamanho: 6] - Data de Gravação
        /// [Posição 095-100] - Data de Gravação no formato DDMMAA.
        /// </summary>
        [FieldFixedLength(6), FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGravacao;

        /// <summary>
        /// [Tamanho: 8] - Brancos
        /// [Posição 101-108] - Em brancos
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// [Tamanho: 2] - Identificação do Sistema
        /// [Posição 109-110] - Em brancos
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoSistema;

        /// <summary>
        /// [Tamanho: 7] - Sequencial do Arquivo
        /// [Posição 111-117] - Código sequencial do arquivo.
        /// </summary>
        [FieldFixedLength(7), FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

        /// <summary>
        /// [Tamanho: 277] - Em Brancos
        /// [Posição 118-394] - Em brancos.
        /// </summary>
        [FieldFixedLength(277), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// [Tamanho: 6] - Sequencial do Registro
        /// [Posição 395-400] - O BSFactoring ignora o conteúdo desse campo e utiliza um sequencial próprio, começando de 1 (um) a cada arquivo.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;

    }
}
