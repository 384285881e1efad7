using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;
using System.Collections.Concurrent;
using System.Globalization;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Versoes
{
    /// <summary>
    /// SAP Business One's version as the company database records it in CINF.Version, a number
    /// made of the release digits, the patch level in two digits and a trailing digit: 9.2 PL05 is
    /// 920050, 9.3 is 930000, 10.0 is 1000000.
    /// </summary>
    public class TodosSboVersion : Repositorio<TodosSboVersion.VersaoDoSap>, ITodosSboVersion
    {
        public class VersaoDoSap
        {
            public int Versao { get; set; }
        }

        private const int Sap91Pl04 = 910040;
        private const int Sap92Pl04 = 920040;
        private const int Sap93 = 930000;
        private const int Sap10 = 1000000;

        private readonly IEmpresaLogada _empresaLogada;
        // The version is read from CINF once per company database; callers ask per item in loops.
        private readonly ConcurrentDictionary<string, int> _versaoPorBanco = new ConcurrentDictionary<string, int>();

        public TodosSboVersion(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<VersaoDoSap>()
                .HasTableName("CINF")
                .Property(v => v.Versao).HasColumnName("Version");
        }

        private int ObterVersao() => _versaoPorBanco.GetOrAdd(_empresaLogada.CompanyDb, banco => ObterSimplesPor(banco)?.Versao ?? 0);

        public bool EhSap92Pl04OuSuperior() => ObterVersao() >= Sap92Pl04;

        public bool EhVersaoIniciadaCom(string sapVersao) => ObterVersao().ToString(CultureInfo.InvariantCulture).StartsWith(sapVersao);

        public bool EhVersaoIgualOuSuperior(string sapVersao) => ObterVersao() >= int.Parse(sapVersao, CultureInfo.InvariantCulture);

        public bool EhSap93OuSuperior() => ObterVersao() >= Sap93;

        public bool EhSap10OuSuperior() => ObterVersao() >= Sap10;

        public bool EqualOrMoreThenSap91Pl04() => ObterVersao() >= Sap91Pl04;
    }
}
