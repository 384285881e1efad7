using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi.Cnab400.Registros.Retorno
{
    /// <summary>
    /// Field order fixes the column positions; the widths add up to 400 (1+1+3+5+384+6), matching
    /// the detail line length.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoSicrediCob400TrailerRetorno
    {
        //1	-	1
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        //2	-	2
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRetorno;


        //3	-	5
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco;


        //6	-	10
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Convenio;

        //011	-	394
        [FieldFixedLength(384)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        //395	-	400
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

    }
}
