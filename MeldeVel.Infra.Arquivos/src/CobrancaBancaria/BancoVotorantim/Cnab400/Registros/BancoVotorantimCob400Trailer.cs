namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVotorantim.Cnab400.Registros
{
    using FileHelpers;

    /// <summary>A Classe Banco Votorantim Trailer.</summary>
    [FixedLengthRecord(FileHelpers.FixedMode.ExactLength)]
    public class BancoVotorantimCob400Trailer
    {
        /// <summary>Tipo de Registro</summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        /// <summary>Brancos</summary>
        [FieldFixedLength(393)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>Sequencial do Arquivo</summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
