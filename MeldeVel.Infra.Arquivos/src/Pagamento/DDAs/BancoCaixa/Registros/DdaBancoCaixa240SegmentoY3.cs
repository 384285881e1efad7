/*
 * Maps the 240-character segment Y detail line that carries the fields named Sacado (inscription,
 * name, address, district, postal code, city and state) for FileHelpers in declaration order. Its
 * first 17 columns follow the same layout as segments G and H.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BancoCaixa.Registros
{
    /// <summary>
    /// Registro segmento Y3 - DDA - Banco Caixa Econômica
    /// </summary>
    [FixedLengthRecord()]
    public class DdaBancoCaixa240SegmentoY3
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco;
        
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoLote;
        
        [FieldFixedLength(1)]
        [CampoObrigatorio()]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoRegistroNoLote;
        
        /// <summary>
        /// The letter written here is "Y". The two-digit IdentificacaoDeRegistro at columns 18–19
        /// follows the movement code.
        /// </summary>
        [FieldFixedLength(1)]
        public string CodigoDoSegmento = "Y";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos1;
        
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeMovimento;
        
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoDeRegistro;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricaoSacado;

        /// <summary>
        /// The inscription type takes column 20, and these 15 zero-padded digits take columns
        /// 21–35. The name and address follow at 36–75 and 76–115.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoSacado;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Right,' ')]
        public string NomeSacado;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string EnderecoSacado;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right,' ')]
        public string BairroSacado;

        /// <summary>
        /// Columns 131–138 are blank-padded on the left when shorter. The city follows at 139–153
        /// and the two-letter state at 154–155.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string CepSacado;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string CidadeSacado;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string UfSacado;

        /// <summary>
        /// This filler of 85 blanks brings the line to 240 characters.
        /// </summary>
        [FieldFixedLength(85)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos2;
    }
}
