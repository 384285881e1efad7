using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoGuanabara.Cnab400.Registros
{
    /// <summary>
    /// Registro com detalhe5
    /// </summary>
    [FixedLengthRecord()]
    public class BancoGuanabaraCob400Detalhe5
    {
        /// <summary>
        /// Id detalhe
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "5";

        /// <summary>
        /// Filler1
        /// </summary>
        [FieldFixedLength(120)]
        [FieldAlign(AlignMode.Left)]
        public string Filler1;

        /// <summary>
        /// TipoInscricaoSacador
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricaoSacador;

        /// <summary>
        /// NumeroInscricaoSacador
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left)]
        public string NumeroInscricaoSacador;

        /// <summary>
        /// Endereco
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left)]
        public string Endereco;

        /// <summary>
        /// Bairro
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left)]
        public string Bairro;

        /// <summary>
        /// Cep
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Cep;

        /// <summary>
        /// Cidade
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left)]
        public string Cidade;

        /// <summary>
        /// Estado
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left)]
        public string Estado;

        /// <summary>
        /// Mensagem1
        /// </summary>
        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left)]
        public string Mensagem1;

        /// <summary>
        /// Filler2
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left)]
        public string Filler2;

        /// <summary>
        /// Mensagem2
        /// </summary>
        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left)]
        public string Mensagem2;

        /// <summary>
        /// Filler3
        /// </summary>
        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left)]
        public string Filler3;

        /// <summary>
        /// SequencialArquivo
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
