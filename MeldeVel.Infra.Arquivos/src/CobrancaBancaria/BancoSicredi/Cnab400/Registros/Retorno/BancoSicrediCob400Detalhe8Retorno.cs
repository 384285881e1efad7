using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi.Cnab400.Registros.Retorno
{
    /// <summary>
    /// FileHelpers maps fields in declaration order, so the widths must sum to exactly 400
    /// (1+15+1+1+2+35+1+77+1+256+4+6) and no field may be reordered.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoSicrediCob400Detalhe8Retorno
    {
        //001	-	001        
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "8";

        //002	-	016        
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        //017	-	017        
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        //018	-	018        
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, 'H')]
        public string Hibrido;
        //019	-	020        
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
        //021	-	055        
        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TxIdQrCode;

        //056	-	056        
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        //057	-	133        
        [FieldFixedLength(77)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UrlQrCode;

        //134	-	134        
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        //135	-	390        
        [FieldFixedLength(256)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CopiaEColar;

        //391	-	394        
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;



        //395	-	400        
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
