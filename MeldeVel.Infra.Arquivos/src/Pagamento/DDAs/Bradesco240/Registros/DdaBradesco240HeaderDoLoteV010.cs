using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.Bradesco240.Registros
{
    /// <summary>
    /// The V010 batch header, 240 characters in total. The reader tells V010 from V022 only by the
    /// "010" at offset 13, which falls in Brancos2 in this class.
    /// </summary>
    [FixedLengthRecord]
    public class DdaBradesco240HeaderDoLoteV010
    {
        [FieldFixedLength(3)][FieldAlign(AlignMode.Right, '0')]                 public string CodigoDoBanco;
        [FieldFixedLength(4)][FieldAlign(AlignMode.Right, '0')]                 public string CodigoDoLote;
        [FieldFixedLength(1)][CampoObrigatorio]                                 public string TipoDeRegistro = "1";
        [FieldFixedLength(1)]                                                   public string TipoOperacao = "C";
        [FieldFixedLength(2)][FieldAlign(AlignMode.Right, '0')]                 public int    TipoDeServico;
        [FieldFixedLength(2)][FieldAlign(AlignMode.Right, ' ')]                 public string Brancos1;
        [FieldFixedLength(4)][FieldAlign(AlignMode.Right, ' ')]                 public string Brancos2;
        [FieldFixedLength(1)][CampoObrigatorio]                                 public int    TipoDaInscricaoDaEmpresa;
        /// <summary>
        /// Fifteen digits here against fourteen in the file header. The reader drops the leading
        /// pad digit and takes the last 14 when building documents.
        /// </summary>
        [FieldFixedLength(15)][FieldAlign(AlignMode.Right, '0')]                public string NumeroDaInscricaoDaEmpresa;
        [FieldFixedLength(20)][FieldAlign(AlignMode.Right, ' ')]                public string CodigoConvenioNoBanco;
        [FieldFixedLength(5)][FieldAlign(AlignMode.Right, '0')]                 public string Agencia;
        [FieldFixedLength(1)][FieldAlign(AlignMode.Right, ' ')]                 public string DigitoAgencia;
        [FieldFixedLength(12)][FieldAlign(AlignMode.Right, '0')]                public string ContaCorrente;
        [FieldFixedLength(1)][FieldAlign(AlignMode.Right, ' ')]                 public string DigitoContaCorrente;
        [FieldFixedLength(1)][FieldAlign(AlignMode.Right, '0')]                 public string Dac;
        [FieldFixedLength(30)]                                                  public string NomeDaEmpresa;
        [FieldFixedLength(134)][FieldAlign(AlignMode.Right, ' ')]               public string Brancos3;
        /// <summary>
        /// Last three columns (238-240), not the same spot the record selector reads the version
        /// from.
        /// </summary>
        [FieldFixedLength(3)][FieldAlign(AlignMode.Right, '0')]                 public string LayoutDoArquivo = "010";
        
    }
}
