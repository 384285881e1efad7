using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoGuanabara.Cnab400.Registros.Retorno
{
    /// <summary>
    /// Registro com Header para arquivo de retorno
    /// </summary>
    [FixedLengthRecord()]
    public class BancoGuanabaraCob400HeaderRetorno
    {
        /// <summary>
        /// Id header
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        /// <summary>
        /// Operacao
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao;

        /// <summary>
        /// LiteralRetorno
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left)]
        public string LiteralRetorno;

        /// <summary>
        /// TipoDeServico
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;

        /// <summary>
        /// LiteralServico
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left)]
        public string LiteralServico;

        /// <summary>
        /// Agencia
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        /// <summary>
        /// Filler1
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Filler1;

        /// <summary>
        /// Conta
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        /// <summary>
        /// Filler2
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left)]
        public string Filler2;

        /// <summary>
        /// NomeDaEmpresa
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left)]
        public string NomeDaEmpresa;

        /// <summary>
        /// Banco
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        /// <summary>
        /// NomeDoBanco
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left)]
        public string NomeDoBanco;

        /// <summary>
        /// DataGeracao
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataGeracao;

        /// <summary>
        /// Filler3
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Filler3;

        /// <summary>
        /// Filler4
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left)]
        public string Filler4;

        /// <summary>
        /// SequencialRetorno
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRetorno;

        /// <summary>
        /// DataOcorrendcia
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataOcorrendcia;

        /// <summary>
        /// Filler5
        /// </summary>
        [FieldFixedLength(275)]
        [FieldAlign(AlignMode.Left)]
        public string Filler5;

        /// <summary>
        /// SequencialRegistro
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
