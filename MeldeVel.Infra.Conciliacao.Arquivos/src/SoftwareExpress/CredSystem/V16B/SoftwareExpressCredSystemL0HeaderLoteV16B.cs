/*
 * Maps the 18-character lot header line into a two-character type, an eight-character
 * DataMovimento kept as text, a two-character IdentificacaoMoeda and a six-character
 * SequencialRegistro.
 */
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress.CredSystem.V16B
{
    [FixedLengthRecord()]

    public class SoftwareExpressCredSystemL0HeaderLoteV16B 
    {        
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeRegistro;
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataMovimento;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoMoeda;
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;

    }
}
