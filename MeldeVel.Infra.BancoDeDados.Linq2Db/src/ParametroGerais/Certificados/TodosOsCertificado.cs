/*
 * Repository for Certificado records that also turns a stored certificate file into an
 * X509Certificate2. Reads and writes go to the BancoDeDados of the injected IBancoDeDadosAddon,
 * not to a company database. CarregarX509Certificado obtains the file bytes, loading them through
 * the cobrança file repository when only ArquivoId is set. It exports them to the temp folder and
 * opens the certificate from that path. It then writes the serial number, subject and, if unset,
 * the expiration date back onto the Certificado. New records get their code from the highest
 * existing one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Arquivos;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.ParametroGerais.Certificados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.Tipos.Extensoes;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ParametroGerais.Certificados
{
    public class TodosOsCertificado : Repositorio<Certificado>, ITodosOsCertificado
    {
        /// <summary>
        /// This is the source of the database handle that every operation in the class passes to
        /// the base repository.
        /// </summary>
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        /// <summary>
        /// Used only by CarregarX509Certificado, to fetch file content by id and export it to disk.
        /// </summary>
        private readonly ITodosOsDeArquivosCobranca _todosOsArquivosCobranca;

        public TodosOsCertificado(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon, ITodosOsDeArquivosCobranca todosOsArquivosCobranca) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
            _todosOsArquivosCobranca = todosOsArquivosCobranca;
        }

        /// <summary>
        /// Registers no fluent mapping for Certificado.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public void Atualizar(Certificado certificado)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, certificado);
        }

        /// <summary>
        /// Converts the list to an array for the base overload, which updates all the records in
        /// one call.
        /// </summary>
        public void Atualizar(List<Certificado> certificados)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, certificados.ToArray());
        }

        public object CarregarX509Certificado(Certificado certificado)
        {
            var arquivoNaTabela = certificado.Arquivo;

            // The file is loaded only when it is not already attached and ArquivoId is above 1; an
            // id of 0 or 1 leaves it null and ends the method with null.
            if (arquivoNaTabela == null && certificado.ArquivoId > 1)
            {
                arquivoNaTabela = _todosOsArquivosCobranca.ObterPor(certificado.ArquivoId);
            }

            if (arquivoNaTabela == null)
                return null;

            // Sets the loaded file object's name before export, so the exported file takes the
            // certificate's own file name.
            arquivoNaTabela.Nome = certificado.NomeDoArquivo;

            var pastaTemp = Path.GetTempPath();

            // The returned path is what the certificate constructor below opens.
            var arquivoSalvoDoCertificado = _todosOsArquivosCobranca.Exportar(arquivoNaTabela, pastaTemp, true, false);

            // A password that is null, empty or only whitespace counts as missing, and the
            // certificate is then opened without one. Otherwise the password is used and the key
            // is marked exportable.
            var x509Certificado = string.IsNullOrEmpty(certificado.SenhaCertificado?.Trim())
                                        ? new X509Certificate2(arquivoSalvoDoCertificado)
                                        : new X509Certificate2(arquivoSalvoDoCertificado, certificado.SenhaCertificado, X509KeyStorageFlags.Exportable);

            certificado.SerieCertificado = x509Certificado.SerialNumber;
            certificado.Descricao = x509Certificado.Subject;

            // DateTime.MinValue means no date has been set yet, so an existing expiration date is
            // kept; the string from GetExpirationDateString is parsed by the To<DateTime>
            // extension.
            if (certificado.DataDeExpiracao == DateTime.MinValue)
            {
                certificado.DataDeExpiracao = x509Certificado.GetExpirationDateString().To<DateTime>();
            }

            return x509Certificado;
        }

        public void Incluir(Certificado certificado)
        {
            // The new code is the highest existing code plus one: if the last code is 7 the record
            // gets 8, and an empty table gives 1.
            certificado.Codigo = (ObterUltimo()?.Codigo ?? 0) + 1;
            Incluir(_bancoDeDadosAddon.BancoDeDados, certificado);
        }

        public Certificado ObterPor(int codigo)
        {
            return ObterSimplesPor(_bancoDeDadosAddon.BancoDeDados, c => c.Codigo == codigo);
        }

        public List<Certificado> ObterTodos()
        {
            return ObterTodas(_bancoDeDadosAddon.BancoDeDados);
        }

        public List<Certificado> ObterTodosPor(int codigoFilial)
        {
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, c => c.FilialCodigo == codigoFilial);
        }

        /// <summary>
        /// Sorts by Codigo in descending order and takes the first row, giving the record with the
        /// highest code, or null when there are none.
        /// </summary>
        public Certificado ObterUltimo()
        {
            return Executar(_bancoDeDadosAddon.BancoDeDados, db =>
            {
                var enumerarCertificado = from certificado in ObterTabela<Certificado>(db)
                    select certificado;

                return enumerarCertificado.OrderByDescending(c => c.Codigo).FirstOrDefault();
            });
        }

        public void Remover(List<Certificado> certificados)
        {
            // Collects the codes of the given records; the predicate then removes every row whose
            // Codigo is among them, and an empty list matches nothing.
            var codigos = certificados.Select(c => c.Codigo);

            Remover(_bancoDeDadosAddon.BancoDeDados, c => codigos.Contains(c.Codigo));
        }

        /// <summary>
        /// Opens the certificate straight from the bytes already in Arquivo.Conteudo, with no temp
        /// file. It always passes the password with the exportable flag, does not load the file by
        /// ArquivoId and does not update the record's fields.
        /// </summary>
        public object CarregarX509CertificadoEmMemoria(Certificado certificado)
        {
            return new X509Certificate2(certificado.Arquivo.Conteudo, certificado.SenhaCertificado, X509KeyStorageFlags.Exportable);
        }
    }
}
