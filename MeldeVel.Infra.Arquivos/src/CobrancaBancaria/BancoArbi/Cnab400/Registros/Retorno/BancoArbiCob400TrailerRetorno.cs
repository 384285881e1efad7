using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoArbi.Cnab400.Registros.Retorno
{
    /// <summary>
    /// The trailer line of the return file, laid out as columns 1–3, 4–6, 7–104, 105–393, 394–399
    /// and 400. Together these total 400 columns.
    /// </summary>
    [FixedLengthRecord]
    public class BancoArbiCob400TrailerRetorno
    {
        //001	001	001	Int	Identificação do retorno: 2
        [FieldFixedLength(1),
            FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoRetorno;

        //002	003	002	Int	Identificação do serviço: fixo “99”
        [FieldFixedLength(2),
            FieldAlign(AlignMode.Right, '0')]
        public string IndentificaoServico;

        //004	006	003	Str	Nº da camara de compensação: 000
        [FieldFixedLength(3),
            FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaCamara;

        //007	104	098	Int	Zeros
        [FieldFixedLength(98),
            FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        //105	393	289	Str	Brancos
        [FieldFixedLength(289),
            FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        //394	399	006	Int	Nº Sequencial do Registro
        [FieldFixedLength(6),
            FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;

        //400	400	001	Int	Código do Registro: fixo “9”
        [FieldFixedLength(1),
            FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";
    }
}
