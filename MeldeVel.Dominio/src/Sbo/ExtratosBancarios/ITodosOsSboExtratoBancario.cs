/*
 * Declares bank-statement reads and writes. A statement is keyed by a sequence number together
 * with an account code, or by parallel lists of each. An insert returns an `int`, and a delete
 * takes the statement itself.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Sbo.ExtratosBancarios
{
    public interface ITodosOsSboExtratoBancario
    {
        ExtratoBancario ObterPor(int sequencia, string contaCodigo);
        List<ExtratoBancario> ObterPor(List<int> sequencias, List<string> contasCodigos);

        int Incluir(ExtratoBancario extratoBancario);
        void Apagar(ExtratoBancario extratoBancario);
    }
}
