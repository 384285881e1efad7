using FileHelpers;
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab240.Registros
{
    [FixedLengthRecord()]
    public partial class BancoItauCob240Trailer
    {

        #region Campo 001 a 008 (Cód. do serviço)
        /// <summary>
        /// Código fixo "341" (determinado pelo banco)
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, CharAlign.Zero)]
        public string Banco;

        /// <summary>
        /// "9999"
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, CharAlign.Nine)]
        public string LoteDeServico;

        /// <summary>
        ///“9” (Preenchimento fixo)
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, CharAlign.Nine)]
        public string TipoDeRegistro = "9";
        #endregion

        #region Campo 009 a 017 (Brancos)
        /// <summary>
        /// (Preenchimento livre)
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, CharAlign.Space)]
        public string Brancos;
        #endregion

        #region Campo 018 a 023 (Quantidade de lotes do arquivo)
        /// <summary>
        /// Quantidade de lotes no arquivo.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, CharAlign.Zero)]
        public string QuantidadeLote;
        #endregion

        #region Campo 024 a 029 (Quantitade de registros do arquivo)
        /// <summary>
        /// Número de registros no arquivo.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, CharAlign.Zero)]
        public string QuantidadeRegistro;
        #endregion

        #region Campo 030 a 035 (000000)
        /// <summary>
        /// “000000” (Preenchimento fixo)
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, CharAlign.Zero)]
        public string Zeros;
        #endregion

        #region Até fim (Campo 036 até 240)
        /// <summary>
        /// (Preenchimento livre)
        /// </summary>
        [FieldFixedLength(205)]
        [FieldAlign(AlignMode.Right, CharAlign.Space)]
        public string Brancos2;
        #endregion
    }
}
