using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.FidcFromtis.CNAB444
{
    /// <summary>
    /// Trailer record of 444 characters: "9", then 437 blanks, then a six-digit sequence. Widening
    /// the sequence needs an equal cut to the blanks.
    /// </summary>
    [FixedLengthRecord]
    public class FidcFromtisCob444Trailer
    {
        //01 - Identificação do Registro
        //Valor padrão “9"
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoRegistro = "9";

        //02 Brancos
        //Grafite- brancos
        [FieldFixedLength(437)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;


        //03 Nº seq do registro
        //Cinza- N SEQ
        [FieldFixedLength(06)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
