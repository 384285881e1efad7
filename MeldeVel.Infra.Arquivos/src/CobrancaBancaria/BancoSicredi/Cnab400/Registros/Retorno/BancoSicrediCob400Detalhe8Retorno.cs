using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi.Cnab400.Registros.Retorno
{
    /// <summary>
    /// FileHelpers maps fields in declaration order, so the widths must sum to exactly 400
    /// (15+1+1+2+35+1+77+1+256+4+6+1) and no field may be reordered.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoSicrediCob400Detalhe8Retorno
    {
        //400	-	400        
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "8";

        //001	-	015        
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        //016	-	016        
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        //017	-	017        
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, 'H')]
        public string Hibrido;
        //018	-	019        
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
        //020	-	054        
        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TxIdQrCode;

        //055	-	055        
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        //056	-	132        
        [FieldFixedLength(77)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UrlQrCode;

        //133	-	133        
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        //134	-	389        
        [FieldFixedLength(256)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CopiaEColar;

        //390	-	393        
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;



        //394	-	399        
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
