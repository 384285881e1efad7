/*
 * Imports bank return files for automatic-debit registration and moves each stored file through
 * the states Aberto, Validado and Processado. Importar reads a file through the shared
 * IContaCorrenteCobranca reader and saves one header plus one line per debit document.
 * ImportacaoAutomatica feeds Importar the files it finds in each contract's configured directory.
 * Validar marks a line identified when the contract has a client identification record for it,
 * Cancelar puts Validado files back to Aberto, and Processar writes the inclusion or exclusion
 * onto those identification records. Each batch operation rejects the whole list if any item is in
 * the wrong state, and every write runs inside a transaction from IControleDeTransacao.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeVel.Dominio.Bancos;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeDebitoCc.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.ServicoDeLayouts;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeDebitoCc
{
    public class ServicoDeRetornoDeDebitoCc : IServicoDeRetornoDeDebitoCc
    {
        /// <summary>
        /// A stateful reader shared by every Importar call. Importar sets LayoutDeCobranca, reads
        /// the file into DocumentosDebitoCc, then reads Banco and DataDoArquivo, so those values
        /// always belong to the last file read.
        /// </summary>
        private readonly IContaCorrenteCobranca _contaCorrenteCobranca;
        private readonly IControleDeTransacao _controleDeTransacao;
        private readonly IDataDoServidor _dataDoServidor;
        private readonly IUsuarioConectado _usuarioConectado;
        private readonly IServicoDeInfraArquivo _servicoDeInfraArquivo;
        private readonly ITodosOsRetornoDeDebitoCc _todosOsRetornoDeDebitoCc;
        private readonly ITodosOsRetornoDeDebitoCcLinha _todosOsRetornoDeDebitoCcLinha;
        private readonly IServicoCobrancaLayout _servicoCobrancaLayout;
        private readonly ITodosOsBancos _todosOsBancos;
        private readonly ITodasAsEmpresaLocal _todasAsEmpresaLocal;
        private readonly IServicoDeContratoBancario _servicoDeContratoBancario;
        private readonly ITodosOsContratoBancarioIdentificacaoClienteNoBanco _todosOsContratoBancarioIdentificacaoClienteNoBanco;
        private readonly ITodosOsContratoBancario _todosOsContratoBancario;
        public ServicoDeRetornoDeDebitoCc(IContaCorrenteCobranca contaCorrenteCobranca
                                        , IControleDeTransacao controleDeTransacao
                                        , IDataDoServidor dataDoServidor
                                        , IUsuarioConectado usuarioConectado
                                        , IServicoDeInfraArquivo servicoDeInfraArquivo
                                        , ITodosOsRetornoDeDebitoCc todosOsRetornoDeDebitoCc
                                        , ITodosOsRetornoDeDebitoCcLinha todosOsRetornoDeDebitoCcLinha
                                        , IServicoCobrancaLayout servicoCobrancaLayout
                                        , ITodosOsBancos todosOsBancos
                                        , ITodasAsEmpresaLocal todasAsEmpresaLocal
                                        , IServicoDeContratoBancario servicoDeContratoBancario
                                        , ITodosOsContratoBancarioIdentificacaoClienteNoBanco todosOsContratoBancarioIdentificacaoClienteNoBanco
                                        , ITodosOsContratoBancario todosOsContratoBancario)
        {
            _controleDeTransacao = controleDeTransacao;
            _contaCorrenteCobranca = contaCorrenteCobranca;
            _dataDoServidor = dataDoServidor;
            _usuarioConectado = usuarioConectado;
            _servicoDeInfraArquivo = servicoDeInfraArquivo;
            _todosOsRetornoDeDebitoCc = todosOsRetornoDeDebitoCc;
            _todosOsRetornoDeDebitoCcLinha = todosOsRetornoDeDebitoCcLinha;
            _servicoCobrancaLayout = servicoCobrancaLayout;
            _todosOsBancos = todosOsBancos;
            _todasAsEmpresaLocal = todasAsEmpresaLocal;
            _servicoDeContratoBancario = servicoDeContratoBancario;
            _todosOsContratoBancarioIdentificacaoClienteNoBanco = todosOsContratoBancarioIdentificacaoClienteNoBanco;
            _todosOsContratoBancario = todosOsContratoBancario;
        }
        public RetornoDeDebitoCc ObterPor(int id)
        {
            return _todosOsRetornoDeDebitoCc.ObterPor(id);
        }
        /// <summary>
        /// Validar and Processar call this with a single id to load the lines of one file.
        /// </summary>
        public List<RetornoDeDebitoCcLinha> ObterLinhasPor(int[] retornoIds)
        {
            return _todosOsRetornoDeDebitoCcLinha.ObterTodosPor(retornoIds);
        }
        public List<RetornoDeDebitoCc> ObterPor(params IFiltroRetornoDebitoCc[] filtros)
        {
            return _todosOsRetornoDeDebitoCc.ObterPor(filtros);
        }
        /// <summary>
        /// Throws before reading the file when the contract is null or unsaved (Codigo 0), when its
        /// company is not found, or when this file name was already imported for the contract.
        /// Lines are all built before the transaction opens, so a failure while reading or building
        /// writes nothing.
        /// </summary>
        public void Importar(ContratoBancario contratoBancario, string fileName)
        {
            if (contratoBancario == null || contratoBancario.Codigo == 0)
                throw new Exception("Não existe Contrato Bancário selecionado!");

            var empresaLocal = _todasAsEmpresaLocal.ObterPor(contratoBancario.EmpresaId);
            if (empresaLocal == null)
                throw new Exception($"Empresa [{contratoBancario.EmpresaId}] do contrato bancário não encontrada!");

            // The bank is looked up in the company's own database, given by BancoDeDados.
            var banco = _todosOsBancos.ObterPor(contratoBancario.BancoId, empresaLocal.BancoDeDados);

            // The duplicate check runs before the file is parsed, so a repeated file is rejected
            // without being read.
            ValidaSeExisteRetornoParaArquivo(fileName, contratoBancario);

            // Layouts registered for the contract's bank are tried first. Layouts under 999 are
            // only a fallback, queried with the same list.
            var layouties = _servicoCobrancaLayout.ObterLayouties(new List<int> {
                10,
            }, banco.Codigo);

            var layout = layouties.FirstOrDefault();
            // When the first lookup has no entries, FirstOrDefault gives a default entry with a
            // null Key, which triggers the fallback. The method only throws when the fallback also
            // returns nothing.
            if (layout.Key == null)
            {
                layouties = _servicoCobrancaLayout.ObterLayouties(new List<int> {
                10,
                }, "999"); // todos os bancos;

                if (layouties == null || !layouties.Any())
                    throw new Exception("Não existe layout de cadastramento de débito automático configurado para o banco [" + banco.Codigo + "-" + banco.Nome + "]");

                layout = layouties.FirstOrDefault();
            }

            // Empties the shared reader's lists so that documents left by an earlier call on the
            // same instance are not turned into lines again.
            _contaCorrenteCobranca.DocumentosDebitoCc.Clear();
            _contaCorrenteCobranca.DocumentosCobranca.Clear();

            // The layout key is set before the file is read, so the read uses the layout chosen
            // above.
            _contaCorrenteCobranca.LayoutDeCobranca = layout.Key.ToString();

            _contaCorrenteCobranca.LeiaArquivoDeRetorno(fileName, null);

            // Loads the chosen layout again to get its occurrence table. Each document's
            // occurrence code is matched against this table for a description and a status.
            var layoutDeCobranca = _servicoCobrancaLayout.ObterPor(layout.Key.ToString());
            var ocorrenciaBancarias = layoutDeCobranca.ObterOcorrenciaBancarias();

            // Both codes are parsed as integers, so zero padding does not matter: a file bank
            // "001" matches a contract bank "1". A non-numeric code throws while parsing.
            var codigoDoBancoDoArquivo = int.Parse(_contaCorrenteCobranca.Banco);
            var codigoDoBancoDoContrato = int.Parse(banco.Codigo);

            if (!codigoDoBancoDoArquivo.Equals(codigoDoBancoDoContrato))
                throw new Exception("O arquivo [" + fileName + "] não se refere ao banco [" + banco.Codigo + " - " + banco.Nome + "], do contrato selecionado");

            // Built only after the read, because it takes DataDoArquivo from the reader.
            var retornoDeDebitoCc = ObterNovoRetornoDeDebitoCc(fileName, contratoBancario);

            // The contract decides which key finds a client's identification record: the client
            // code at the bank or the client code at the company.
            var isCodigoDoClienteNoBancoIdentificacao = contratoBancario.TipoIdentificadorDebitoEnum == TipoIdentificadorDebitoEnum.CodigoDoClienteNoBanco;

            var linhas = new List<RetornoDeDebitoCcLinha>();
            foreach (var documento in _contaCorrenteCobranca.DocumentosDebitoCc)
            {
                // For record type F the return code is the occurrence code; any other record type
                // is its own occurrence code. For example, type F with return code 00 looks up 00,
                // while type D looks up D.
                var tipoDeOcorrencia = documento.TipoDeRegistro == "F" ? documento.CodigoDeRetorno : documento.TipoDeRegistro;
                // When no occurrence matches, the line gets a null Ocorrencia and a Situacao of 0.
                var ocorrencia = ocorrenciaBancarias.FirstOrDefault(x => x.Codigo == tipoDeOcorrencia);
                // This lookup feeds only UfDoCliente below: when a registered record exists, its
                // UF replaces the UF read from the file.
                var identificacaoClienteNoBanco = isCodigoDoClienteNoBancoIdentificacao
                                                ? _todosOsContratoBancarioIdentificacaoClienteNoBanco.ObterPor(retornoDeDebitoCc.ContratoId, documento.IdClienteNoBanco?.Trim())
                                                : _todosOsContratoBancarioIdentificacaoClienteNoBanco.ObterPorCodigoNaEmpresa(retornoDeDebitoCc.ContratoId, documento.IdClienteEmpresa?.Trim());

                // Every line starts unidentified and unprocessed. Validar and Processar set those
                // flags later.
                var linha = new RetornoDeDebitoCcLinha
                {
                    AgenciaDebito = documento.AgenciaDebito,
                    CidadeDoCliente = documento.CidadeCliente,
                    ClienteNaEmpresa = documento.IdClienteEmpresa?.Trim(),
                    ClienteNaEmpresaNovo = documento.IdClienteEmpresaNovo?.Trim(),
                    ClienteNoBanco = documento.IdClienteNoBanco?.Trim(),
                    CnpjCpf = documento.CnpjCpf,
                    TipoCnpjCpf = documento.TipoCnpjCpf,
                    CodigoDeRetorno = documento.CodigoDeRetorno.To<int>(),
                    CodigoMoeda = documento.CodigoMoeda,
                    CodigoMovimento = documento.CodigoMovimento,
                    Identificado = false, // volta pra falso sempre que tiver opção para reprocessar o retorno
                    NomeDoCliente = documento.NomeDoCliente,
                    TipoOcorrencia = tipoDeOcorrencia,
                    Processado = false,
                    NumeroDeControle = documento.SeuNumero,
                    UfDoCliente = identificacaoClienteNoBanco != null ? identificacaoClienteNoBanco.Uf : documento.UfCliente,
                    ValorDebito = documento.ValorDebito,
                    Ocorrencia = ocorrencia?.Descricao,
                    Situacao = ocorrencia?.StatusTitulo ?? 0.To<int>(),
                };

                // DateTime.MinValue means the file had no date here, so the line's date is left
                // unset.
                if (documento.DataMovimento != DateTime.MinValue) linha.DataMovimento = documento.DataMovimento;
                if (documento.DataVencimento != DateTime.MinValue) linha.DataVencimento = documento.DataVencimento;

                linhas.Add(linha);
            }

            // The header is inserted first because its new id has to be copied onto every line
            // before the lines are inserted.
            using (var transacao = _controleDeTransacao.Crie())
            {
                var retornoDeDebitoCcId = _todosOsRetornoDeDebitoCc.Incluir(retornoDeDebitoCc);
                linhas.ForEach(l => l.RetornoId = retornoDeDebitoCcId);

                _todosOsRetornoDeDebitoCcLinha.Incluir(linhas.ToArray());

                transacao.Complete();
            }
        }
        /// <summary>
        /// Creates the header in state Aberto, stamped with the server time and the connected user.
        /// Descricao holds the bare file name, which is also the value the duplicate check
        /// compares.
        /// </summary>
        private RetornoDeDebitoCc ObterNovoRetornoDeDebitoCc(string fileName, ContratoBancario contratoBancario)
        {
            return new RetornoDeDebitoCc
            {
                ContratoId = contratoBancario.Codigo,
                DataDoProcesso = _dataDoServidor.DataAgora(),
                DataDoArquivo = _contaCorrenteCobranca.DataDoArquivo.Date,
                Descricao = Path.GetFileName(fileName),
                StatusEnum = RetornoBancarioStatusEnum.Aberto,
                UsuarioProcesso = _usuarioConectado.UserName,
            };
        }

        /// <summary>
        /// Only the file name is compared, without its directory. The same name from another folder
        /// counts as a duplicate for the same contract, while a different contract may still import
        /// it.
        /// </summary>
        private void ValidaSeExisteRetornoParaArquivo(string fileName, ContratoBancario contratoBancario)
        {
            var nomeDoArquivo = Path.GetFileName(fileName);
            var existeParaOContratoBancario = _todosOsRetornoDeDebitoCc.ExisteRetornoDeDebitoCcParaOArquivoEBanco(contratoBancario.Codigo, nomeDoArquivo);
            if (existeParaOContratoBancario)
                throw new Exception("Arquivo " + nomeDoArquivo + " ja foi cadastrado para o " + $"o contrato [{contratoBancario.Codigo}] ");

        }

        /// <summary>
        /// A contract with a nonzero Codigo limits the run to that one contract. A null contract or
        /// Codigo 0 runs every contract flagged RetornoAutomatico with ComLinhas set.
        /// </summary>
        public void ImportacaoAutomatica(ContratoBancario contratoBancario)
        {
            var contratosBancarios = new List<ContratoBancario>();
            if ((contratoBancario?.Codigo ?? 0) != 0)
                contratosBancarios = new List<ContratoBancario> { contratoBancario };

            if (!contratosBancarios.Any())
            {
                var filtro = new FiltroContratoBancario
                {
                    RetornoAutomatico = true,
                    ComLinhas = true,
                };
                contratosBancarios = _servicoDeContratoBancario.ObterPor(filtro);
            }

            if (!contratosBancarios.Any())
                throw new Exception("Nenhum Contrato bancário selecionado para importação de Retorno de cadastramento de débito automático");

            foreach (var contrato in contratosBancarios)
            {
                // A contract with no directory stops the whole run, including every contract after
                // it.
                if (string.IsNullOrEmpty(contrato.DiretorioParaRetornoDeDebitoCc))
                    throw new Exception($"Diretório para os arquivos de retorno de cadastramento de debito automático não configurado para o contrato [{contrato.Codigo} - {contrato.Descricao}]!");

                var arquivos = _servicoDeInfraArquivo.BuscarArquivos(contrato.DiretorioParaRetornoDeDebitoCc, contrato.FiltroParaArquivoDeDebitoCc);
                // A file moves to the imported folder only after Importar succeeds. On any failure
                // it moves to the errors folder and the exception is rethrown, which ends the run;
                // files imported before it stay imported. A name that was already imported also
                // fails here and goes to errors.
                foreach (var arquivo in arquivos)
                {
                    try
                    {
                        Importar(contrato, arquivo);
                        _servicoDeInfraArquivo.MoverParaImportados(arquivo);
                    }
                    catch (Exception)
                    {
                        _servicoDeInfraArquivo.MoverParaErros(arquivo);
                        throw;
                    }
                }
            }
        }
        /// <summary>
        /// Only Aberto files may be removed. A single file in another state rejects the whole list
        /// before anything is deleted.
        /// </summary>
        public void Remover(List<RetornoDeDebitoCc> retornosDeDebitoCc)
        {
            var retornosId = retornosDeDebitoCc.Where(x => x.StatusEnum != RetornoBancarioStatusEnum.Aberto).Select(x => x.Id).ToList();
            if (retornosId.Count > 0M)
            {
                var arquivosEspecificos = string.Join(",", retornosId.Select(x => x));
                throw new Exception("Arquivos(s) Nº(s) [" + arquivosEspecificos + "] com status diferente de Aberto, não permitidos para exclusão!");
            }

            // After the check above every item is Aberto, so this list holds every id passed in.
            var retornosCcIdsComLinhas = retornosDeDebitoCc.Where(x => x.StatusEnum == RetornoBancarioStatusEnum.Aberto).Select(x => x.Id).ToList();

            // Lines and headers are removed in one transaction, lines first. Complete is reached
            // only when both calls return.
            using (var transacao = _controleDeTransacao.Crie())
            {
                _todosOsRetornoDeDebitoCcLinha.RemoverTodosPor(retornosCcIdsComLinhas.ToArray());
                _todosOsRetornoDeDebitoCc.Remover(retornosDeDebitoCc.ToArray());

                transacao.Complete();
            }
        }
        /// <summary>
        /// Checks that every file is Aberto before validating any of them, then validates them one
        /// by one. Each file commits in its own transaction, so a failure on a later file leaves
        /// the earlier ones Validado.
        /// </summary>
        public void Validar(List<RetornoDeDebitoCc> retornosDeDebitoCc)
        {
            var retornosId = retornosDeDebitoCc.Where(x => x.StatusEnum != RetornoBancarioStatusEnum.Aberto).Select(x => x.Id).ToList();
            if (retornosId.Count > 0M)
            {
                var arquivosEspecificos = string.Join(",", retornosId.Select(x => x));
                throw new Exception("Arquivos(s) Nº(s) [" + arquivosEspecificos + "] com status diferente de Áberto, não permitidos para Validação!");
            }

            foreach (var retorno in retornosDeDebitoCc)
            {
                Validar(retorno);
            }
        }
        /// <summary>
        /// Undoes validation by putting Validado files back to Aberto and clearing the
        /// identification and error that validation wrote on each line.
        /// </summary>
        public void Cancelar(List<RetornoDeDebitoCc> retornosDeDebitoCc)
        {
            // Any file that is not Validado rejects the whole list before anything changes.
            var retornosId = retornosDeDebitoCc.Where(x => x.StatusEnum != RetornoBancarioStatusEnum.Validado).Select(x => x.Id).ToList();
            if (retornosId.Count > 0M)
            {
                var arquivosEspecificos = string.Join(",", retornosId.Select(x => x));
                throw new Exception("Arquivos(s) Nº(s) [" + arquivosEspecificos + "] com status diferente de Validados, não permitidos para o cancelamento da Validação!");
            }

            var retornosValidados = retornosDeDebitoCc.Where(x => x.StatusEnum == RetornoBancarioStatusEnum.Validado).ToList();
            var retornosValidadosIds = retornosValidados.Select(x => x.Id).ToArray();
            var linhasValidadas = _todosOsRetornoDeDebitoCcLinha.ObterTodosPor(retornosValidadosIds);

            // Headers and lines are changed in memory first, then saved together in one
            // transaction.
            retornosValidados.ForEach(r => { r.StatusEnum = RetornoBancarioStatusEnum.Aberto; });
            // NomeDoCliente is kept, so lines that validation did not identify keep the name read
            // from the file at import. Validation sets it again for identified lines.
            linhasValidadas.ForEach(x => { x.Identificado = false; x.ErroDeProcessamento = null; });

            using (var transacao = _controleDeTransacao.Crie())
            {
                _todosOsRetornoDeDebitoCcLinha.Atualizar(linhasValidadas.ToArray());
                _todosOsRetornoDeDebitoCc.Atualizar(retornosValidados.ToArray());

                transacao.Complete();
            }

        }
        /// <summary>
        /// Each line is looked up by the key the contract uses. A line with a record becomes
        /// identified and takes the registered client name; a line without one stays unidentified,
        /// with an error naming the key and the contract. The file becomes Validado even when some
        /// lines stay unidentified.
        /// </summary>
        private void Validar(RetornoDeDebitoCc retornoDeDebitoCc)
        {
            try
            {
                var contratoBancario = _todosOsContratoBancario.ObterPor(retornoDeDebitoCc.ContratoId);

                var isCodigoDoClienteNoBancoIdentificacao = contratoBancario.TipoIdentificadorDebitoEnum == TipoIdentificadorDebitoEnum.CodigoDoClienteNoBanco;
                var linhasDoRetornoBancario = ObterLinhasPor(new[] { retornoDeDebitoCc.Id });

                foreach (var linha in linhasDoRetornoBancario)
                {
                    var identificacao = isCodigoDoClienteNoBancoIdentificacao
                                      ? _todosOsContratoBancarioIdentificacaoClienteNoBanco.ObterPor(retornoDeDebitoCc.ContratoId, linha.ClienteNoBanco.Trim())
                                      : _todosOsContratoBancarioIdentificacaoClienteNoBanco.ObterPorCodigoNaEmpresa(retornoDeDebitoCc.ContratoId, linha.ClienteNaEmpresa.Trim());

                    var erroDeValidacaoDesseCliente = isCodigoDoClienteNoBancoIdentificacao
                                                      ? $"Cliente no Banco [{linha.ClienteNoBanco}] não identificado para a exclusao do contrato [{retornoDeDebitoCc.ContratoId}]"
                                                      : $"Cliente na Empresa [{linha.ClienteNaEmpresa}] não identificado para a exclusao do contrato [{retornoDeDebitoCc.ContratoId}]";


                    // Exclusion lines differ from the other movement codes only in the wording of
                    // their error text.
                    if (linha.CodigoMovimentoEnum == CodigoMovimentoDebitoCcEnum.Exclusao)
                    {
                        if (identificacao == null)
                        {
                            linha.Identificado = false;
                            linha.ErroDeProcessamento = erroDeValidacaoDesseCliente;
                            continue;
                        }

                        linha.Identificado = true;
                        linha.NomeDoCliente = identificacao.NomeDoCliente;

                        continue;
                    }

                    erroDeValidacaoDesseCliente = isCodigoDoClienteNoBancoIdentificacao
                                                      ? $"Cliente no Banco [{linha.ClienteNoBanco}] não identificado para a Inclusão do contrato [{retornoDeDebitoCc.ContratoId}]"
                                                      : $"Cliente na Empresa [{linha.ClienteNaEmpresa}] não identificado para a Inclusão do contrato [{retornoDeDebitoCc.ContratoId}]";
                    // Inclusão e Atualizações
                    if (identificacao == null)
                    {
                        linha.Identificado = false;
                        linha.ErroDeProcessamento = erroDeValidacaoDesseCliente;
                        continue;
                    }

                    linha.Identificado = true;
                    linha.NomeDoCliente = identificacao.NomeDoCliente;
                }

                // Overwrites the import user and time with the validating user and the current
                // server time.
                retornoDeDebitoCc.StatusEnum = RetornoBancarioStatusEnum.Validado;
                retornoDeDebitoCc.UsuarioProcesso = _usuarioConectado.UserName;
                retornoDeDebitoCc.DataDoProcesso = _dataDoServidor.DataAgora();

                using (var transacao = _controleDeTransacao.Crie())
                {
                    _todosOsRetornoDeDebitoCcLinha.Atualizar(linhasDoRetornoBancario.ToArray());
                    _todosOsRetornoDeDebitoCc.Atualizar(retornoDeDebitoCc);

                    transacao.Complete();
                }
            }
            catch (Exception ex)
            {
                // The new exception keeps only the inner message, prefixed with the file id.
                throw new Exception($"Não foi possivel Validar o Arquivo Nº {retornoDeDebitoCc.Id}" + "\nDetalhe: " + ex.Message);
            }

        }

        /// <summary>
        /// Only Validado files are accepted. Each file is then processed and committed on its own,
        /// so a failure stops the loop with the earlier files already Processado.
        /// </summary>
        public void Processar(List<RetornoDeDebitoCc> retornosDeDebitoCc)
        {
            var retornosId = retornosDeDebitoCc.Where(x => x.StatusEnum != RetornoBancarioStatusEnum.Validado).Select(x => x.Id).ToList();
            if (retornosId.Count > 0M)
            {
                var arquivosEspecificos = string.Join(",", retornosId.Select(x => x));
                throw new Exception("Arquivos Nºs [" + arquivosEspecificos + "] com status diferente de Validado, não permitidos para ser processado!");
            }

            foreach (var retorno in retornosDeDebitoCc)
            {
                Processar(retorno);
            }
        }
        /// <summary>
        /// Works only on lines Validar identified, and looks up each line's record again; a line
        /// whose record is now gone stays unprocessed. An exclusion marks the record excluded and
        /// dates it today. Any other movement reinstates the record, clears its exclusion date and
        /// dates its inclusion today. Both client codes on the record are overwritten with the
        /// codes from the line.
        /// </summary>
        private void Processar(RetornoDeDebitoCc retornoDeDebitoCc)
        {
            try
            {
                var linhasDoRetornoBancario = ObterLinhasPor(new[] { retornoDeDebitoCc.Id });
                var contratoBancario = _todosOsContratoBancario.ObterPor(retornoDeDebitoCc.ContratoId);

                var isCodigoDoClienteNoBancoIdentificacao = contratoBancario.TipoIdentificadorDebitoEnum == TipoIdentificadorDebitoEnum.CodigoDoClienteNoBanco;

                var linhasParaAlterarIdentificacao = new List<ContratoBancarioIdentificacaoClienteNoBanco>();
                foreach (var linha in linhasDoRetornoBancario.Where(x => x.Identificado))
                {
                    var identificacao = isCodigoDoClienteNoBancoIdentificacao
                                      ? _todosOsContratoBancarioIdentificacaoClienteNoBanco.ObterPor(retornoDeDebitoCc.ContratoId, linha.ClienteNoBanco.Trim())
                                      : _todosOsContratoBancarioIdentificacaoClienteNoBanco.ObterPorCodigoNaEmpresa(retornoDeDebitoCc.ContratoId, linha.ClienteNaEmpresa.Trim());

                    if (identificacao == null)
                        continue;

                    linha.Processado = true;

                    if (linha.CodigoMovimentoEnum == CodigoMovimentoDebitoCcEnum.Exclusao)
                    {
                        identificacao.Excluido = true;
                        // Only the date part of the server time is kept.
                        identificacao.DataDeExclusao = _dataDoServidor.DataAgora().Date;
                        identificacao.ClienteNaEmpresa = linha.ClienteNaEmpresa;
                        identificacao.ClienteNoBanco = linha.ClienteNoBanco;

                        linhasParaAlterarIdentificacao.Add(identificacao);

                        continue;
                    }

                    identificacao.Excluido = false;
                    identificacao.DataDeExclusao = null;
                    identificacao.ClienteNaEmpresa = linha.ClienteNaEmpresa;
                    identificacao.ClienteNoBanco = linha.ClienteNoBanco;
                    identificacao.DataDeInclusao = _dataDoServidor.DataAgora().Date;

                    linhasParaAlterarIdentificacao.Add(identificacao);
                }

                // The file becomes Processado even when some lines were skipped.
                retornoDeDebitoCc.StatusEnum = RetornoBancarioStatusEnum.Processado;
                retornoDeDebitoCc.UsuarioProcesso = _usuarioConectado.UserName;
                retornoDeDebitoCc.DataDoProcesso = _dataDoServidor.DataAgora();

                // Records, lines and header are saved in one transaction, so the client records
                // never change without the file also being marked Processado.
                using (var transacao = _controleDeTransacao.Crie())
                {
                    _todosOsContratoBancarioIdentificacaoClienteNoBanco.Atualizar(linhasParaAlterarIdentificacao.ToArray());
                    _todosOsRetornoDeDebitoCcLinha.Atualizar(linhasDoRetornoBancario.ToArray());
                    _todosOsRetornoDeDebitoCc.Atualizar(retornoDeDebitoCc);

                    transacao.Complete();
                }
            }
            catch (Exception ex)
            {
                // As in Validar, the new exception carries the file id and only the inner message.
                throw new Exception($"Não foi possivel processar o arquivo Nº {retornoDeDebitoCc.Id}" + "\nDetalhe: " + ex.Message);
            }
        }
    }
}
