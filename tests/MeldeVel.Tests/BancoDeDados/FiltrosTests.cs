using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.Servicos;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Pagamentos.RelatoriosPagamento.Filtros;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.BoletosDeCobranca.Filtros;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Parceiros.Filtros;
using Moq;
using Ninject;
using Ninject.Activation;
using Xunit;

namespace MeldeVel.Tests.BancoDeDados
{
    /// <summary>
    /// The filters the repositories turn into their WHERE, as the kernels bind them: each expression is applied to an
    /// in-memory list, the way linq2db applies it to the table.
    /// </summary>
    public class FiltrosTests
    {
        [Fact]
        public void O_modulo_de_filtros_liga_cada_interface_a_uma_classe_que_a_implementa()
        {
            var modulo = new ModuloPadraoParaFiltrosLinqToDb();
            using var kernel = new StandardKernel(modulo);

            // The base interface of each filter family is bound to its abstract base (IFiltroRelatorioPagamento, which
            // no class implements, to itself); nothing resolves those, so only the filters themselves are asked for.
            var todos = modulo.Bindings.Select(b => b.Service).ToList();
            var servicos = todos.Where(s => s != typeof(IFiltroRelatorioPagamento) && !todos.Any(o => o != s && s.IsAssignableFrom(o))).ToList();
            var contexto = new Mock<IContext>();
            contexto.Setup(c => c.Kernel).Returns(kernel);
            var bases = modulo.Bindings.Where(b => b.Service != typeof(IFiltroRelatorioPagamento) && !servicos.Contains(b.Service)).ToList();

            Assert.True(servicos.Count > 300);
            Assert.All(servicos, s => Assert.IsAssignableFrom(s, kernel.Get(s)));
            Assert.All(bases, b => Assert.True(b.ProviderCallback(contexto.Object).Type is var alvo && alvo.IsClass && b.Service.IsAssignableFrom(alvo), b.Service.Name));
        }

        static readonly List<BoletoDeCobranca> Boletos = new List<BoletoDeCobranca>
        {
            new BoletoDeCobranca { Codigo = 1, DocumentoId = 5, TipoDeDocumento = 13, DataDoPagamento = new DateTime(2026, 10, 1) },
            new BoletoDeCobranca { Codigo = 2, DocumentoId = 5, TipoDeDocumento = 14, DataDoPagamento = new DateTime(2026, 10, 15), BoletoSalvoPeloServico = true },
            new BoletoDeCobranca { Codigo = 3, DocumentoId = 7, TipoDeDocumento = 13, NrEmailEnviado = 1 },
            new BoletoDeCobranca { Codigo = 4, DocumentoId = 8, TipoDeDocumento = 13, ErroAoEnviarEmail = true },
        };

        static int[] Codigos(Expression<Func<BoletoDeCobranca, bool>> expressao) =>
            (expressao == null ? Boletos.AsQueryable() : Boletos.AsQueryable().Where(expressao)).Select(b => b.Codigo).ToArray();

        [Theory]
        // Both bounds inclusive; an open bound leaves that side free; unpaid slips never match a set bound.
        [InlineData("2026-10-01", "2026-10-15", new[] { 1, 2 })]
        [InlineData("2026-10-05", null, new[] { 2 })]
        [InlineData(null, "2026-10-05", new[] { 1 })]
        // Neither bound: no condition at all, unpaid slips included.
        [InlineData(null, null, new[] { 1, 2, 3, 4 })]
        public void O_periodo_da_data_do_pagamento_aceita_pontas_abertas(string inicio, string termino, int[] esperados)
        {
            var filtro = new FiltraBoletoCobrancaPorDataDoPagamento
            {
                DataDeInicio = inicio == null ? (DateTime?)null : DateTime.Parse(inicio),
                DataDeTermino = termino == null ? (DateTime?)null : DateTime.Parse(termino),
            };

            Assert.Equal(esperados, Codigos(filtro.ObterExpressaoParaFiltro()));
        }

        [Theory]
        // A document is its id and its type together: (5,13) and (7,14) do not match (5,14) nor (7,13).
        [InlineData(new[] { 5, 7 }, new[] { 13, 14 }, new[] { 1 })]
        [InlineData(new[] { 5, 5 }, new[] { 13, 14 }, new[] { 1, 2 })]
        [InlineData(new int[0], new int[0], new int[0])]
        public void O_filtro_por_documento_casa_id_e_tipo_juntos(int[] documentos, int[] tipos, int[] esperados)
        {
            var filtro = new FiltraBoletoCobrancaPorIdDocumento
            {
                IdsDoDocumento = documentos.Select((d, i) => new IdDoDocumento { DocumentoId = d, TipoDoDocumento = tipos[i] }).ToList(),
            };

            Assert.Equal(esperados, Codigos(filtro.ObterExpressaoParaFiltro()));
        }

        [Theory]
        [InlineData(ProcessoDoServicoEnum.ImprimirBoleto, new[] { 1, 3, 4 })]
        // Already sent, or failed to send, stays out of the next e-mail run.
        [InlineData(ProcessoDoServicoEnum.EnviarEmail, new[] { 1, 2 })]
        [InlineData(ProcessoDoServicoEnum.GeracaoDeBoleto, new[] { 1, 2, 3, 4 })]
        public void O_filtro_por_processo_deixa_so_o_que_o_servico_ainda_tem_a_fazer(ProcessoDoServicoEnum processo, int[] esperados)
        {
            var filtro = new FiltraBoletoCobrancaPorProcesso { ProcessoDoServico = processo };

            Assert.Equal(esperados, Codigos(filtro.ObterExpressaoParaFiltro()));
        }

        static readonly List<Parceiro> Parceiros = new List<Parceiro>
        {
            new Parceiro { Codigo = "C1", CodigoDoTipoDeParceiro = "C", CpfCnpj = "12.345.678/0001-90" },
            new Parceiro { Codigo = "F1", CodigoDoTipoDeParceiro = "S", CpfCnpj = "98.765.432/0001-10" },
            new Parceiro { Codigo = "L1", CodigoDoTipoDeParceiro = "L", CpfCnpj = "123.456.789-09", PessoaFisica = true },
            new Parceiro { Codigo = "C2", CodigoDoTipoDeParceiro = "C" },
        };

        static string[] CodigosDosParceiros(Expression<Func<Parceiro, bool>> expressao) =>
            (expressao == null ? Parceiros.AsQueryable() : Parceiros.AsQueryable().Where(expressao)).Select(p => p.Codigo).ToArray();

        [Theory]
        [InlineData(TipoDeParceiro.Cliente, new[] { "C1", "C2" })]
        [InlineData(TipoDeParceiro.ClienteFornecedor, new[] { "C1", "F1", "C2" })]
        [InlineData(TipoDeParceiro.PessoaFisica, new[] { "L1" })]
        [InlineData(TipoDeParceiro.NaoDefinido, new[] { "C1", "F1", "L1", "C2" })]
        public void O_filtro_por_tipo_de_parceiro_usa_o_codigo_do_SAP(TipoDeParceiro tipo, string[] esperados)
        {
            Assert.Equal(esperados, CodigosDosParceiros(new FiltroParceiroPorTipo { Tipo = tipo }.ObterExpressaoLambdaParaFiltro()));
        }

        [Theory]
        // The stored document is formatted; a formatted or a plain value finds it, a partner without one never matches.
        [InlineData("12.345.678/0001-90", new[] { "C1" })]
        [InlineData("12345678000190", new[] { "C1" })]
        [InlineData("12345678909", new[] { "L1" })]
        public void O_filtro_por_cnpj_ou_cpf_ignora_a_pontuacao(string cnpjCpf, string[] esperados)
        {
            Assert.Equal(esperados, CodigosDosParceiros(new FiltroParceiroPorCnpjCpf { CnpjCpf = cnpjCpf }.ObterExpressaoLambdaParaFiltro()));
            Assert.Equal(esperados, CodigosDosParceiros(new FiltroParceiroPorDadosFiscais { CnpjsCpfsSemFormato = new List<string> { cnpjCpf } }.ObterExpressaoLambdaParaFiltro()));
        }
    }
}
