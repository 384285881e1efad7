/*
 * Stores company certificate records and turns a record into an `X509Certificate2`. It adds no
 * fluent mapping of its own. Loading fetches the stored file when the record lacks it, exports it
 * to the temp directory and opens the certificate from there. It then copies serial number,
 * subject and, when unset, the expiration date back onto the record in memory.
 */
using MeldeVel.Dominio.CobrancaBancaria.Arquivos;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.Tipos.Extensoes;
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography.X509Certificates;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.EmpresasLocal
{
    public class TodasAsEmpresaLocalCertificado : Repositorio<EmpresaLocalCertificado>, ITodasAsEmpresaLocalCertificado
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        private readonly ITodosOsDeArquivosCobranca _todosOsDeArquivosCobranca;

        public TodasAsEmpresaLocalCertificado(IControleDeTransacao controleDeTransacao,
            IBancoDeDadosAddon bancoDeDadosAddon,
            ITodosOsDeArquivosCobranca todosOsDeArquivosCobranca) : base(
            controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
            _todosOsDeArquivosCobranca = todosOsDeArquivosCobranca;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public EmpresaLocalCertificado ObterPor(int codigo)
        {
            return ObterSimplesPor(_bancoDeDadosAddon.BancoDeDados, s => s.Codigo == codigo);
        }

        public List<EmpresaLocalCertificado> ObterTodosPor(int empresaCodigo)
        {
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, s => s.EmpresaCodigo == empresaCodigo);
        }

        public void Incluir(EmpresaLocalCertificado empresaCertificado)
        {
            Incluir(_bancoDeDadosAddon.BancoDeDados, new[] { empresaCertificado });
        }

        public void Atualizar(EmpresaLocalCertificado empresaCertificado)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, new[] { empresaCertificado });
        }

        public void Remover(List<EmpresaLocalCertificado> empresaCertificados)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, empresaCertificados.ToArray());
        }

        public object CarregarX509Certificado(EmpresaLocalCertificado empresaCertificado)
        {
            var arquivoCobranca = empresaCertificado.ArquivoCobranca;

            if (arquivoCobranca == null)
            {
                // Only an `ArquivoId` above 1 is looked up. With 0 or 1 and no attached file, the
                // method returns null.
                if (empresaCertificado.ArquivoId > 1)
                {
                    arquivoCobranca = _todosOsDeArquivosCobranca.ObterPor(empresaCertificado.ArquivoId);
                }
            }

            if (arquivoCobranca == null)
                return null;

            // Gives the file the record's `NomeDoArquivo` before exporting, replacing its stored
            // name.
            arquivoCobranca.Nome = empresaCertificado.NomeDoArquivo;

            var tempPath = Path.GetTempPath();
            var nomeArquivo = _todosOsDeArquivosCobranca.Exportar(arquivoCobranca, tempPath, true, false);

            // A null, empty or whitespace-only password opens the file without one. Otherwise the
            // password is used, and the key is loaded as exportable.
            X509Certificate2 x509Certificate2 = String.IsNullOrEmpty(empresaCertificado.SenhaCertificado?.Trim()) ?
                                        new X509Certificate2(nomeArquivo)
                                        :
                                        new X509Certificate2(nomeArquivo, empresaCertificado.SenhaCertificado, X509KeyStorageFlags.Exportable);


            // These assignments change only the in-memory record. Saving them needs a separate
            // `Atualizar` call.
            empresaCertificado.SerieCertificado = x509Certificate2.SerialNumber;
            empresaCertificado.Certificado = x509Certificate2.Subject;

            // `MinValue` marks an unset date. The expiration string is in local-time format and is
            // parsed back by `To<DateTime>`.
            if (empresaCertificado.DataDeExpiracao == DateTime.MinValue)
            {
                empresaCertificado.DataDeExpiracao = x509Certificate2.GetExpirationDateString().To<DateTime>();
            }

            // Returned as object, so callers must cast to `X509Certificate2`.
            return x509Certificate2;
        }
    }
}
