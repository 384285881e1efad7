/*
 * Declares invoice-sequence lookups: all of them, by model id, one by sequence code, or by model
 * id and name with an optional IEmpresaLocal.
 */
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Sbo.SequenciaDocumento
{
    public interface ITodosOsSboSequenciaNotaFiscal
    {
        List<SboSequenciaNotaFiscal> ObterTodas();

        List<SboSequenciaNotaFiscal> ObterPor(string modeloId);

        SboSequenciaNotaFiscal ObterPor(int seqCodigo);

        List<SboSequenciaNotaFiscal> ObterTodasPor(string modeloId, string nomeModelo, IEmpresaLocal empresa = null);
    }
}
