/*
 * Answers dimension and cost-center queries by delegating to two injected stores, one for
 * dimensions and one for cost centers. Every query accepts an optional IEmpresaLocal that is
 * passed through unchanged, so the stores decide what a null value means. DimensaoId1 to
 * DimensaoId5 expose the fixed values 1 to 5 for use as dimensaoId.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;

namespace MeldeVel.Dominio.Sbo.CentrosDeCusto
{
    public class ServicoDeSboCentroDeCusto : IServicoDeSboCentroDeCusto
    {
        private readonly ITodasAsSboDimensao _todasAsSboDimensao;
        private readonly ITodosOsSboCentroDeCusto _todosOsSboCentroDeCusto;

        public ServicoDeSboCentroDeCusto(ITodasAsSboDimensao todasAsSboDimensao, ITodosOsSboCentroDeCusto todosOsSboCentroDeCusto)
        {
            _todasAsSboDimensao = todasAsSboDimensao;
            _todosOsSboCentroDeCusto = todosOsSboCentroDeCusto;
        }

        public int DimensaoId1 => 1;
        public int DimensaoId2 => 2;
        public int DimensaoId3 => 3;
        public int DimensaoId4 => 4;
        public int DimensaoId5 => 5;

        public SboDimensao ObterDimensaoPor(int dimensaoId, IEmpresaLocal empresaLocal = null)
        {
            return _todasAsSboDimensao.ObterPor(dimensaoId, empresaLocal);
        }

        public List<SboDimensao> ObterTodasDimensaoPor(IEmpresaLocal empresaLocal = null)
        {
            return _todasAsSboDimensao.ObterTodosPor(empresaLocal);
        }

        public SboCentroDeCusto ObterCentroDeCustoPor(string codigo, IEmpresaLocal empresaLocal = null)
        {
            return _todosOsSboCentroDeCusto.ObterPor(codigo, empresaLocal);
        }

        public Dictionary<string, string> ObterTodosCentroDeCustoPor(int dimensaoId, IEmpresaLocal empresaLocal = null)
        {
            var centroDeCusto = _todosOsSboCentroDeCusto.ObterTodosPor(dimensaoId, empresaLocal);
            // Turns the list into a code-to-name map. ToDictionary throws ArgumentException if two
            // cost centers share a code, and a null code also throws.
            return centroDeCusto.ToDictionary(d => d.Codigo, d => d.Nome);
        }

        public List<SboCentroDeCusto> ObterTodosCentroDeCusto(IEmpresaLocal empresaLocal = null)
        {
            return _todosOsSboCentroDeCusto.ObterTodos(empresaLocal);
        }
    }
}
