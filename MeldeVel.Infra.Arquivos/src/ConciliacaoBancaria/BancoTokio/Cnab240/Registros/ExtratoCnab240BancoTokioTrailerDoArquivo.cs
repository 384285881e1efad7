using FileHelpers;
using MeldeVel.Infra.Arquivos.Pagamento;
namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BancoTokio.Cnab240.Registros
{
    /// <summary>
    /// This layout has 240 columns in total. The defaults on CodigoDoBanco and TipoDeRegistro only
    /// apply when the record is built in code. When the record is read, the file's own characters
    /// replace them.
    /// </summary>
    [FixedLengthRecord()]
    public class ExtratoCnab240BancoTokioTrailerDoArquivo
    {
        //Código do Banco na compensação – Tamanho 3
        [CampoObrigatorio, FieldFixedLength(3)]
        public string CodigoDoBanco = "456";

        //Código do Lote – Tamanho 4
        [FieldAlign(AlignMode.Right, '9'), FieldFixedLength(4)]
        public string CodigoDoLote;

        //Tipo de Registro – Tamanho 1
        [CampoObrigatorio, FieldFixedLength(1)]
        public string TipoDeRegistro = "9";

        //Uso exclusivo CNAB – brancos – Tamanho 9
        [FieldAlign(AlignMode.Left), FieldFixedLength(9)]
        public string Brancos1;

        //Total Quantidade de Lotes – Tamanho 6
        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(6)]
        public int TotalDaQuantidadeDeLotes;

        //Total Quantidade de Registros – Tamanho 6
        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(6)]
        public string TotalDaQuantidadeDeRegistros;

        //Total da Quantidade de Registros para Conciliação – Tamanho 6
        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(6)]
        public string TotalDeRegistroConciliacao;

        //Uso exclusivo CNAB – brancos – Tamanho 205
        [FieldAlign(AlignMode.Left), FieldFixedLength(205)]
        public string Brancos2;
    }
}
