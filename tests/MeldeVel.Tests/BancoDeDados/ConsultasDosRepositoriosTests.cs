/*
 * Runs the repositories' predicate builders against in-memory lists through AsQueryable, so the
 * Expression<Func<T,bool>> a query provider would translate is compiled and run by LINQ to
 * Objects. The string extensions build a predicate from a property name and a value.
 * CombinarComAClausulaAnd and CombinarComAClausulaOr join two lambdas. The instalment filters each
 * return a lambda or null, and the non-null ones are folded together with AND.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.ParcelaClientes;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.ParcelaClientes.Filtros;
using Xunit;

namespace MeldeVel.Tests.BancoDeDados
{
    /// <summary>
    /// The query rules the repositories build their WHERE from: the selection lists' search by any property and the
    /// filters of the customers' instalments, combined with AND/OR.
    /// </summary>
    public class ConsultasDosRepositoriosTests
    {
        /// <summary>
        /// One property for each kind the builders handle: string, int, bool and nullable int.
        /// </summary>
        public class Registro
        {
            public string Nome { get; set; }
            public int Numero { get; set; }
            public bool Ativo { get; set; }
            public int? Agencia { get; set; }
        }

        /// <summary>
        /// List order matters, because results are compared as arrays in source order. Banco do
        /// Brasil and Caixa leave Agencia null.
        /// </summary>
        static readonly List<Registro> Registros = new List<Registro>
        {
            new Registro { Nome = "Banco do Brasil", Numero = 1, Ativo = true },
            new Registro { Nome = "Itau", Numero = 341, Ativo = false, Agencia = 1500 },
            new Registro { Nome = "Bradesco", Numero = 237, Ativo = true, Agencia = 3395 },
            new Registro { Nome = "Caixa", Numero = 0, Ativo = true },
        };

        /// <summary>
        /// Returns the matching names in list order, ready to compare with an expected array.
        /// </summary>
        static string[] Nomes(Expression<Func<Registro, bool>> expressao) =>
            Registros.AsQueryable().Where(expressao).Select(r => r.Nome).ToArray();

        /// <summary>
        /// valor is typed object so the boolean case passes a real bool and not text.
        /// </summary>
        [Theory]
        [InlineData("Nome", "Bra", new[] { "Banco do Brasil", "Bradesco" })]
        // A number is searched in its text: 3 is in 341 and in 237.
        [InlineData("Numero", "3", new[] { "Itau", "Bradesco" })]
        // A boolean property is matched by equality, not by its text.
        [InlineData("Ativo", false, new[] { "Itau" })]
        // A value the property's type can't take falls back to the type's default (0 for a number).
        [InlineData("Numero", "abc", new[] { "Caixa" })]
        public void A_busca_da_lista_de_selecao_procura_o_valor_na_propriedade(string propriedade, object valor, string[] esperados)
        {
            Assert.Equal(esperados, Nomes(propriedade.ObterExpressaoDinamicaQueContenha<Registro>(valor)));
        }

        [Fact]
        public void A_busca_por_igualdade_exige_o_valor_inteiro()
        {
            // "237" is converted to the int 237 and matches only Bradesco. "Bra" matches nothing,
            // since equality needs the whole name.
            Assert.Equal(new[] { "Bradesco" }, Nomes("Numero".ObterExpressaoDinamicaDeIgualdade<Registro>("237")));
            Assert.Empty(Nomes("Nome".ObterExpressaoDinamicaDeIgualdade<Registro>("Bra")));
        }

        [Fact]
        public void A_busca_numa_propriedade_anulavel_converte_o_valor_para_o_tipo_dela()
        {
            // "3395" is converted to the nullable int type, and "150" is found in the text of
            // 1500. The null agencies are skipped by both predicates without throwing.
            Assert.Equal(new[] { "Bradesco" }, Nomes("Agencia".ObterExpressaoDinamicaDeIgualdade<Registro>("3395")));
            Assert.Equal(new[] { "Itau" }, Nomes("Agencia".ObterExpressaoDinamicaQueContenha<Registro>("150")));
        }

        [Fact]
        public void Condicoes_de_lambdas_distintas_se_combinam_com_E_e_com_OU()
        {
            Expression<Func<Registro, bool>> ativos = r => r.Ativo;
            // The two lambdas use different parameter names, r and x, so combining them must bind
            // both bodies to one parameter. Worked: AND keeps only Bradesco (active and 237 >
            // 100); OR keeps all four, since Itau is inactive but 341 > 100.
            Expression<Func<Registro, bool>> numeroAlto = x => x.Numero > 100;

            Assert.Equal(new[] { "Bradesco" }, Nomes(ativos.CombinarComAClausulaAnd(numeroAlto)));
            Assert.Equal(new[] { "Banco do Brasil", "Itau", "Bradesco", "Caixa" }, Nomes(ativos.CombinarComAClausulaOr(numeroAlto)));
        }

        /// <summary>
        /// The third instalment has a null blocking code and a zero balance, which covers both edge
        /// cases.
        /// </summary>
        static readonly List<ParcelaCliente> Parcelas = new List<ParcelaCliente>
        {
            new ParcelaCliente { NumeroDocumento = 1, SaldoParcela = 100m, CodigoBloqueioPagamento = "N" },
            new ParcelaCliente { NumeroDocumento = 2, SaldoParcela = 50m, CodigoBloqueioPagamento = "Y" },
            new ParcelaCliente { NumeroDocumento = 3, SaldoParcela = 0m, CodigoBloqueioPagamento = null },
        };

        [Theory]
        // Without the flag, instalments blocked for payment ("Y") stay out; with it the filter adds nothing.
        [InlineData(false, false, new[] { 1, 3 })]
        [InlineData(true, false, new[] { 1, 2, 3 })]
        // Only a positive balance passes when asked for.
        [InlineData(true, true, new[] { 1, 2 })]
        [InlineData(false, true, new[] { 1 })]
        public void Os_filtros_das_parcelas_do_cliente_tiram_as_bloqueadas_e_as_sem_saldo(bool comBloqueadas, bool soComSaldo, int[] esperados)
        {
            // A filter with nothing to add returns null, and the Where drops it.
            var expressoes = new[]
            {
                new FiltroParcelasClientePorBloqueioDePagamento { FiltrasBloqueioDePagamento = comBloqueadas }.ObterExpressaoLambdaParaFiltro(),
                new FiltroParcelasClientePorSaldoPositivo { FiltrasSaldoPositivo = soComSaldo }.ObterExpressaoLambdaParaFiltro(),
            }.Where(e => e != null).ToList();

            var consulta = Parcelas.AsQueryable();
            // The guard is needed because Aggregate throws on an empty sequence, which happens in
            // the (true, false) case where neither filter returns a lambda.
            if (expressoes.Any())
                consulta = consulta.Where(expressoes.Aggregate((a, b) => a.CombinarComAClausulaAnd(b)));

            Assert.Equal(esperados, consulta.Select(p => p.NumeroDocumento).ToArray());
        }

        [Fact]
        public void O_periodo_de_lancamento_das_parcelas_do_cliente_le_a_data_de_lancamento()
        {
            var parcelas = new List<ParcelaCliente>
            {
                new ParcelaCliente { NumeroDocumento = 1, DataLancamento = new DateTime(2024, 5, 10), DataDocumento = new DateTime(2024, 4, 30) },
                new ParcelaCliente { NumeroDocumento = 2, DataLancamento = new DateTime(2024, 4, 30), DataDocumento = new DateTime(2024, 5, 10) },
            };
            // Instalment 1 was posted in May but dated in April, and instalment 2 the other way
            // round. A May range returning only 1 shows the filter reads DataLancamento and not
            // DataDocumento.
            var filtro = new FiltroParcelasClientePorDataLancamento { DataDeInicio = new DateTime(2024, 5, 1), DataDeTermino = new DateTime(2024, 5, 31) };

            Assert.Equal(new[] { 1 }, parcelas.AsQueryable().Where(filtro.ObterExpressaoLambdaParaFiltro()).Select(p => p.NumeroDocumento).ToArray());
        }
    }
}
