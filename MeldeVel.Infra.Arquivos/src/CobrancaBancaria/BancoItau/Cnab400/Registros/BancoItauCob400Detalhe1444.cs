using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400.Registros
{
    /// <summary>
    /// The base record's fields are written first, then this 44-character field. The line is
    /// therefore 444 characters, not 400.
    /// </summary>
    [FixedLengthRecord()]	
    public class BancoItauCob400Detalhe1444  : BancoItauCob400Detalhe1
    {
		
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ChaveNfe;
		
    }
}
