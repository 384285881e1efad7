/*
 * Declares a model with two string codes and a contract that looks one up by code.
 */
namespace MeldeVel.Dominio.Sbo.ModelosNotasFiscais
{
    public class MoledeloNotaFiscal
    {

        public string Codigo { get; set; }
        public string codigoModelo { get; set; }

    }

    public interface ITodosOsMoledeloNotaFiscal
    {
        MoledeloNotaFiscal ObterPor(string codigo);
    }
}
