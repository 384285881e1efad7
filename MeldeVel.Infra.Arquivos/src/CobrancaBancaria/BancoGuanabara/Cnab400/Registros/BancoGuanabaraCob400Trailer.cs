using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoGuanabara.Cnab400.Registros
{
    /// <summary>
    /// Registro com Trailer
    /// </summary>
    [FixedLengthRecord()]
    public class BancoGuanabaraCob400Trailer
    {
        /// <summary>
        /// Id trailer
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        /// <summary>
        /// Brancos
        /// </summary>
        [FieldFixedLength(393)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos;

        /// <summary>
        /// SequencialArquivo
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
