using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi.Cnab400.Registros.Retorno
{
    /// <summary>
    /// Field order fixes the column positions; the widths add up to 400 (1+3+5+384+6+1), matching
    /// the detail line length.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoSicrediCob400TrailerRetorno
    {
        //400	-	400
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        //1	-	1
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRetorno;


        //2	-	4
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco;


        //5	-	9
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Convenio;

        //010	-	393
        [FieldFixedLength(384)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        //394	-	399
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

    }
}
