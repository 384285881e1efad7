using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoInter.Cnab400.Registros
{
    /// <summary>
    /// Trailer layout, 400 characters exactly; any line starting with "9" is treated as one.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoInterCob400Trailer
    {
        /// <summary>Tipo de Registro, Campo numérico conteúdo 9, posição 001 a 001</summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        /// <summary>Quantidade de Boletos Campo numérico , posição 002 a 007</summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeBoletos;

        /// <summary>Brancos Campo alfanumérico BRANCOS , posição 008 a 394</summary>
        [FieldFixedLength(387)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos7;

        /// <summary>Sequencial do Registro Sequencial do Registro, posição 395 a 400 Número Sequencial do Registro. Sempre Crescente. INTERNO BANCO</summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
