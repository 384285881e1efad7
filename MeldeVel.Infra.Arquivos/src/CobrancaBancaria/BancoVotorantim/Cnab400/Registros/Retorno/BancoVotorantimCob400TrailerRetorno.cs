namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVotorantim.Cnab400.Registros.Retorno
{
    using FileHelpers;

    /// <summary>A Classe BancoVotorantimCob400TrailerRetorno.</summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoVotorantimCob400TrailerRetorno
    {
        /// <summary>O Tipo de Registro.</summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        /// <summary>Identificação do Arquivo.</summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao;

        /// <summary>Código do Serviço.</summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;

        /// <summary>Banco.</summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        /// <summary>Brancos.</summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>Quantidade de Títulos em Cobrança.</summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Quantidade;

        /// <summary>Valor Total dos Títulos em cobrança.</summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorTotal;

        /// <summary>Brancos.</summary>
        [FieldFixedLength(355)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos5;

        /// <summary>Seqüência do Registro.</summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
