using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400BBM.Registros
{
    //Layout
    //BRADESCO_400_R3_codverde1_cnab400_Cobranca
    [FixedLengthRecord(FixedMode.ExactLength)]

    public class BancoBradescoCob400TrailerBbm
    {
        //Identificação do Registro Trailler = 9
        //001 -> 001
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        //Brancos
        //002 -> 394
        [FieldFixedLength(393)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        //Nº Sequencial do Registro do Arquivo (Conforme campo 109 a 115 do Header)
        //395 -> 400
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
