using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBTG.Cnab240.Registros
{
    /// <summary>
    /// The widths add up to 240 in declaration order: 15 for the control columns, 223 for the payer
    /// and guarantor data, then 1 each for the record type and segment. ExactLength rejects lines
    /// of any other length.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoBTGCob240SegmentoQ
    {
        #region Segmento Q

        [FieldFixedLength(03)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(04)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        /// <summary>
        /// Fixed at column 8, shared with segments P and L.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3"; //Tipo de registro,.Code: 3

        [FieldFixedLength(05)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        /// <summary>
        /// Width 1 with no alignment. The default "Q" occupies column 14.
        /// </summary>
        [FieldFixedLength(1)]
        public string Segmento = "Q"; //Segmento do registro.Code: Q

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos;

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;
        /// <summary>
        /// Zero-padded, so an empty value is written as "0".
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoSacado; // TIPO DE INSCRIÇÃO DO SACADO
        /// <summary>
        /// Right-aligned with zeros in 15 columns, so a shorter registration number gets leading
        /// zeros.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoSacado; // INSCRIÇÃO DO SACADO

        /// <summary>
        /// Left-aligned text. Shorter names are padded on the right up to 40 columns.
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left)]
        public string NomeDoSacado; // NOME DO SACADO
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left)]
        public string EnderecoDoSacado; 

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left)]
        public string BairroSacado; // BAIRRO DO SACADO

        /// <summary>
        /// Only the first 5 digits go here. The remaining 3 go in SufixoCepSacado, 8 in total.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CepSacado; // CEP DO SACADO

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SufixoCepSacado; // SUFIXO DO CEP DO SACADO

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left)]
        public string CidadeSacado; // CIDADE DO SACADO

        /// <summary>
        /// Two columns, for the two-letter state code.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left)]
        public string UfSacado; // UF DO SACADO

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoSacador; //TIPO DE INSCRIÇÃO DO SACADOR / AVALISTA

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoSacador; //INSCRIÇÃO DO SACADOR / AVALISTA

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left)]
        public string NomeDoSacador; //NOME DO SACADOR / AVALISTA

        /// <summary>
        /// Zero-padded to 3, so "1" becomes "001".
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoCorrespondente; //Código do Banco Correspondente na compensação

        /// <summary>
        /// Left-aligned 20 columns, the same treatment as NossoNumero in segment P.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left)]
        public string NossoNumBcoCorrepondent; //Nosso no no Banco Correspondente

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos2;

        #endregion
    }
}
