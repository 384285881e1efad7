/*
 * Manages batches that send partners' registration data to a credit administration under an
 * agreement. A batch header is stored as open, partners are added as its lines, and processing
 * writes one layout file to the directory set on the agreement's layout. Processing then saves
 * that file's content, marks the batch processed, advances the layout's sequence counters and
 * flags each partner as sent. Cancelling reopens the batch, clears the sent flag and drops the
 * stored file links, while export rewrites the stored files into a chosen folder. Apart from its
 * injected collaborators the class holds no state, so calls share data only through storage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.AdministracoesDeCredito.ConveniosAdminCredito;
using MeldeVel.Dominio.AdministracoesDeCredito.ServicosLayouts;
using MeldeVel.Dominio.Arquivos;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.RemessasDeCobranca;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.TiposDeEndereco;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Remessas.DadosCadastrais
{
    public class ServicoRemessaDadosParceiros : IServicoRemessaDadosParceiros
    {
        /// <summary>
        /// The constructor injects every collaborator and nothing reassigns them, so the service's
        /// behaviour depends only on these collaborators and the arguments of each call.
        /// </summary>
        readonly IServicoDeContaCorrenteAdminCredito _servicoDeContaCorrente;
        readonly ITodasAsRemessaDadosParceiros _todasAsRemessaDadosParceiros;
        readonly ITodasAsRemessaDadosParceirosLinha _todasAsRemessaDadosParceirosLinha;
        readonly ITodasAsRemessaDadosParceirosArquivo _todasAsRemessaDadosParceirosArquivo;
        readonly IControleDeTransacao _controleDeTransacao;
        readonly IUsuarioConectado _usuarioConectado;
        readonly ITodosOsArquivo _todosOsArquivo;
        readonly IServicoDeConvenioAdminCredito _servicoDeConvenioAdminCredito;
        readonly ITodosOsAdminCreditoLayout _todosOsAdminCreditoLayout;
        readonly IServicoDeFilial _servicoDeFilial;
        readonly IServicoDeInfraArquivo _servicoDeInfraArquivo;
        readonly IServicoDeParceiro _servicoDeParceiro;
        readonly IServicoAdminCreditoRemessa _servicoAdminCreditoRemessa;
        readonly ITodosOsParceiroAtualizarDados _todosOsParceiroAtualizarDados;
        readonly ITodosOsParametrosGerais _todosOsParametrosGerais;

        public ServicoRemessaDadosParceiros(IServicoDeContaCorrenteAdminCredito servicoDeContaCorrente, ITodasAsRemessaDadosParceiros todasAsRemessaDadosParceiros, ITodasAsRemessaDadosParceirosLinha todasAsRemessaDadosParceirosLinha, ITodasAsRemessaDadosParceirosArquivo todasAsRemessaDadosParceirosArquivo, IControleDeTransacao controleDeTransacao, IUsuarioConectado usuarioConectado, ITodosOsArquivo todosOsArquivo, IServicoDeConvenioAdminCredito servicoDeConvenioAdminCredito, ITodosOsAdminCreditoLayout todosOsAdminCreditoLayout, IServicoDeFilial servicoDeFilial, IServicoDeInfraArquivo servicoDeInfraArquivo, IServicoDeParceiro servicoDeParceiro, IServicoAdminCreditoRemessa servicoAdminCreditoRemessa, ITodosOsParceiroAtualizarDados todosOsParceiroAtualizarDados, ITodosOsParametrosGerais todosOsParametrosGerais)

        {
            _servicoDeContaCorrente = servicoDeContaCorrente;
            _todasAsRemessaDadosParceiros = todasAsRemessaDadosParceiros;
            _todasAsRemessaDadosParceirosLinha = todasAsRemessaDadosParceirosLinha;
            _todasAsRemessaDadosParceirosArquivo = todasAsRemessaDadosParceirosArquivo;
            _controleDeTransacao = controleDeTransacao;
            _usuarioConectado = usuarioConectado;
            _todosOsArquivo = todosOsArquivo;
            _servicoDeConvenioAdminCredito = servicoDeConvenioAdminCredito;
            _todosOsAdminCreditoLayout = todosOsAdminCreditoLayout;
            _servicoDeFilial = servicoDeFilial;
            _servicoDeInfraArquivo = servicoDeInfraArquivo;
            _servicoDeParceiro = servicoDeParceiro;
            _servicoAdminCreditoRemessa = servicoAdminCreditoRemessa;
            _todosOsParceiroAtualizarDados = todosOsParceiroAtualizarDados;
            _todosOsParametrosGerais = todosOsParametrosGerais;
        }
        /// <summary>
        /// Tries sequence numbers from arquivoSequenciaInicial up to arquivoSequenciaInicialFinal
        /// in order and returns the first generated name that has no processed batch under this
        /// agreement. For example, with the range 1..3, if names 1 and 2 already exist, the name
        /// for 3 is returned. If every name in the range is taken, or the range is empty, the
        /// result is an empty string.
        /// </summary>
        private string ObterNomeDoArquivo(ConvenioAdminCredito convenio, string nomeDoArquivoDeRemessa, int sequenciaRemessa, int arquivoSequenciaInicial, int arquivoSequenciaInicialFinal, string raizCnpj)
        {
            for (var i = arquivoSequenciaInicial; i <= arquivoSequenciaInicialFinal; i++)
            {
                var nomeDoArquivo = _servicoAdminCreditoRemessa.ObterNomeDoArquivo(nomeDoArquivoDeRemessa, i, sequenciaRemessa, raizCnpj);

                // The agreement's Codigo is passed as the contract id, so names only need to be
                // unique per agreement.
                if (!ExisteArquivoProcessado(nomeDoArquivo, convenio.Codigo)) return nomeDoArquivo;
            }

            return string.Empty;
        }

        private bool ExisteArquivoProcessado(string nomeDoArquivo, int contratoId)
        {
            return _todasAsRemessaDadosParceiros.ExisteArquivoProcessado(nomeDoArquivo, contratoId);
        }

        /// <summary>
        /// The header has to be stored first, because the key that Incluir returns goes into Codigo
        /// and AdicionarParceirosNaRemessa copies that key into each line's RemessaId.
        /// </summary>
        public AdminCreditoRemessaDadosParceiros AdicionarRemessa(ConvenioAdminCredito convenio, string layoutRemessa, int tipoMovimento)
        {
            var dadosCadastrais = ObterNovaRemessaDeDadosCadastrais(convenio, layoutRemessa, tipoMovimento);
            dadosCadastrais.Codigo = _todasAsRemessaDadosParceiros.Incluir(dadosCadastrais);
            return dadosCadastrais;
        }

        public void AdicionarParceirosNaRemessa(AdminCreditoRemessaDadosParceiros remessaDadosParceiros, List<Parceiro> parceirosParaRemessa)
        {

            // All lines go in as one batch inside a single transaction, so either every partner is
            // added or none is.
            using (var trans = _controleDeTransacao.Crie())
            {
                var linhasRemessas = ConverterParceiroEmLinhaRemessa(parceirosParaRemessa, remessaDadosParceiros);

                _todasAsRemessaDadosParceirosLinha.Incluir(linhasRemessas);

                trans.Complete();
            }
        }

        /// <summary>
        /// Each partner becomes one line with a copy of its code, names, tax id and state, and is
        /// marked EmRemessa. The remittance's Codigo must already be set, or the lines are linked
        /// to key 0.
        /// </summary>
        private List<RemessaDadosParceirosLinha> ConverterParceiroEmLinhaRemessa(List<Parceiro> parceirosParaRemessa, AdminCreditoRemessaDadosParceiros remessaDadosParceiros)
        {
            return parceirosParaRemessa.Select(c => new RemessaDadosParceirosLinha()
            {
                RemessaId = remessaDadosParceiros.Codigo,
                ParceiroCodigo = c.ParceiroCodigo,
                ParceiroNome = c.RazaoSocial,
                NomeFantasia = c.NomeFantasia,
                CpfCnpj = c.CpfCnpj,
                EstadoUf = c.EstadoUf,
                AdminCreditoStatus = AdminCreditoStatusEnum.EmRemessa.To<int>()



            }).ToList();
        }

        AdminCreditoRemessaDadosParceiros ObterNovaRemessaDeDadosCadastrais(ConvenioAdminCredito convenio, string layoutRemessa, int tipoMovimento)
        {
            // A new batch always starts as EmAberto, stamped with the local time and the logged-in
            // user's name. Processar later overwrites DataRemessa.
            return new AdminCreditoRemessaDadosParceiros
            {
                DataRemessa = DateTime.Now,
                StatusEnum = RemessaCobrancaStatusEnum.EmAberto,
                ConvenioId = convenio.Codigo,
                LayoutRemessa = layoutRemessa,
                TipoMovimentoId = tipoMovimento,
                Usuario = _usuarioConectado.UserName
            };
        }

        /// <summary>
        /// The file is built from the stored lines, not from the object passed in; only its
        /// ConvenioId and Codigo are read. The progress callback always receives 0 for both current
        /// and total, together with a status message. The method returns true or throws; it does
        /// not return false.
        /// </summary>
        public bool Processar(AdminCreditoRemessaDadosParceiros remessaDadosParceiros, EmpresaLocal empresaLocal = null, List<RemessaDadosParceirosArquivo> remessaArquivos = null, Action<int, int, string> progressoArgs = null)
        {
            var progressoTotal = 0;
            var progressoAtual = 0;

            progressoArgs?.Invoke(progressoAtual, progressoTotal, "Iniciando processamento da remessa aguarde...");
            var convenio = _servicoDeConvenioAdminCredito.ObterPor(remessaDadosParceiros.ConvenioId);
            var remessa = ObterPor(remessaDadosParceiros.Codigo);
            // The layout entry is the first one in the agreement whose Layout matches the batch's
            // layout string. That entry holds the target directory, the file-name pattern and the
            // sequence counters.
            var convenioAdminCreditoLayout = convenio.LayoutsDoConvenio.Where(x => x.Layout == remessa.LayoutRemessa).FirstOrDefault();

            if (remessa.Linhas.Count == 0) 
            {
                throw new Exception("O arquivo de remessa que está sendo processado não possui Parceiros.");
            }

            remessa.DataRemessa = DateTime.Now;
            remessa.StatusEnum = RemessaCobrancaStatusEnum.Processada;
            var listaArquivos = new List<RemessaDadosParceirosArquivo>();




            // Counts the agreement's processed batches for the new remittance date. That count
            // plus one sets the upper end of the sequence numbers tried for the file name, so with
            // 2 batches already processed, names 1 to 3 are tried.
            var remessasComStatusProcessadas = _todasAsRemessaDadosParceiros.ObterPor(convenio.Codigo, RemessaCobrancaStatusEnum.Processada, remessa.DataRemessa);
            var ultimaNumeroDeRemessa = remessasComStatusProcessadas.Count();
            // These partners are needed only to build the per-partner records;
            // ObterTransacaoAnaliseCredito fetches them again with address and fiscal data.
            var codigosParceiros = remessa.Linhas.Select(b => b.ParceiroCodigo).ToList();
            var parceiros = _servicoDeParceiro.ObterPorCodigos(codigosParceiros);
            
            if (string.IsNullOrEmpty(convenioAdminCreditoLayout.DiretorioParaRemessa))
                throw new Exception("Não foi encontrato o diretório para salvar " + string.Format("a remessa na configuração do contrato [{0} - {1}]", convenio.Codigo, convenio.Descricao));



            ultimaNumeroDeRemessa++;
            // Both counters on the layout entry advance by one per processed batch, and the batch
            // takes on the new remittance number. They are saved only if the transaction below
            // completes.
            convenioAdminCreditoLayout.SequenciaArquivo++;
            convenioAdminCreditoLayout.SequenciaRemessa++;
            remessa.SequenciaRemessa = convenioAdminCreditoLayout.SequenciaRemessa;

            // The file is generated for the agreement's first branch marked FilialPadrao, and the
            // account object is resolved from that branch, the layout and the agreement.
            var convenioFilial = convenio.FiliaisDoConvenio.Where(c => c.FilialPadrao).FirstOrDefault();
            var filial = _servicoDeFilial.ObterPor(convenioFilial.FilialCodigo);
            var administracaoCredito = _servicoDeContaCorrente.ObterContaCorrente(filial, remessa.LayoutRemessa, convenio);

            // The cedente's CNPJ/CPF is passed into name generation along with the remittance
            // sequence.
            var nomeDoArquivo = ObterNomeDoArquivo(convenio, convenioAdminCreditoLayout.NomeDoArquivoDeRemessa, remessa.SequenciaRemessa, 1, ultimaNumeroDeRemessa, administracaoCredito.Cedente.CnpjCpf);
            var nomeDoArquivoCompleto = _servicoDeInfraArquivo.Combinar(convenioAdminCreditoLayout.DiretorioParaRemessa, nomeDoArquivo);

            remessa.Descricao = nomeDoArquivo;


            administracaoCredito.NumeroRemessa =remessa.SequenciaRemessa;
            administracaoCredito.SequenciaArquivo = convenioAdminCreditoLayout.SequenciaArquivo;
            administracaoCredito.DataGeracao = remessa.DataRemessa;
            // The general parameters choose how phone fields are split in
            // PreencherTelefonesDoParceiro.
            administracaoCredito.TransacoesAnaliseCredito = ObterTransacaoAnaliseCredito(_todosOsParametrosGerais.Obter(), parceiros);


            progressoArgs?.Invoke(progressoAtual, progressoTotal, "Iniciando a geração do aquivo de remessa aguarde...");
            // The file is written to disk before any database work, so if the transaction below
            // fails, the file remains but nothing records it. ObterRemessaArquivo then reads the
            // written file back in order to store its content.
            administracaoCredito.GeraArquivoDeRemessa(nomeDoArquivoCompleto);
            var remessaEnvio = ObterRemessaArquivo(remessa, nomeDoArquivoCompleto);

            // The layout's remittance number is copied back from the account object after
            // generation, so the saved value is whatever the generator ended with.
            convenioAdminCreditoLayout.SequenciaRemessa = administracaoCredito.NumeroRemessa;
            listaArquivos.Add(remessaEnvio);

            progressoArgs?.Invoke(progressoAtual, progressoTotal, "Finalizando a geração do aquivo de remessa aguarde...");

            // The file link, the batch header, the layout counters and the partner flags commit
            // together. If one of them fails, none is kept.
            using (var transacao = _controleDeTransacao.Crie())
            {

                IncluirRemessaArquivo(listaArquivos);
                _todasAsRemessaDadosParceiros.Atualizar(remessa);
                _todosOsAdminCreditoLayout.Atualizar(convenioAdminCreditoLayout);

                // Lines without a partner code are skipped, so only real partners get
                // DadosCadastraisEnviados set to true.
                var linhasProcessadas = remessa.Linhas.Where(x => !string.IsNullOrEmpty(x.ParceiroCodigo)).ToList();

                if (linhasProcessadas.Any())
                {
                    var parceiroAtualizados = linhasProcessadas.Select(x => new AtualizarDadosParceiroAdminCredito
                    {
                        ParceiroCodigo = x.ParceiroCodigo,
                        DadosCadastraisEnviados = true
                    }).ToList();
                    _todosOsParceiroAtualizarDados.AtualizarStatusDadosCadastrais(parceiroAtualizados);
                }
             
                transacao.Complete();
            }

            // When the caller passes a list, it is cleared and refilled with the files produced
            // here, which is one file per call.
            if (remessaArquivos != null)
            {
                remessaArquivos.Clear();
                listaArquivos.ForEach(remessaArquivos.Add);
            }

            return true;
        }


        /// <summary>
        /// The file is inserted first so that its generated id can be set as ArquivoId before the
        /// link row is stored.
        /// </summary>
        private void IncluirRemessaArquivo(List<RemessaDadosParceirosArquivo> listaDeArquivos)
        {
            listaDeArquivos.ForEach(re =>
            {
                var idDoArquivo = _todosOsArquivo.Incluir(re.ArquivoAdminCredito);
                re.ArquivoId = idDoArquivo;
                _todasAsRemessaDadosParceirosArquivo.Incluir(re);

            });

        }

        /// <summary>
        /// Builds an unsaved link whose Arquivo holds the file's name, extension and full content
        /// as read from disk, dated with the batch's remittance date.
        /// </summary>
        private RemessaDadosParceirosArquivo ObterRemessaArquivo(AdminCreditoRemessaDadosParceiros remessa, string arquivoParaRemessa)
        {
            var remessaArquivo = new RemessaDadosParceirosArquivo
            {
                RemessaId = remessa.Codigo,
            };
            var conteudoDoArquivo = _servicoDeInfraArquivo.LerArquivo(arquivoParaRemessa);
            var extensaoDoArquivo = _servicoDeInfraArquivo.ObterExtensaoDoArquivo(arquivoParaRemessa);
            var nomeDoArquivo = _servicoDeInfraArquivo.ObterNomeDoArquivo(arquivoParaRemessa);
            var arquivo = new Arquivo
            {
                Nome = nomeDoArquivo,
                Data = remessa.DataRemessa,
                Conteudo = conteudoDoArquivo,
                Tipo = extensaoDoArquivo
            };
            remessaArquivo.ArquivoAdminCredito = arquivo;

            return remessaArquivo;
        }


        /// <summary>
        /// Passing comLinhas false returns only the header. Otherwise both the lines and the file
        /// links are loaded, and the links carry only ArquivoId, not the content.
        /// </summary>
        public AdminCreditoRemessaDadosParceiros ObterPor(int remessaId, bool comLinhas = true)
        {
            var remessa = _todasAsRemessaDadosParceiros.ObterPor(remessaId);
            if (!comLinhas) return remessa;

            remessa.Linhas = _todasAsRemessaDadosParceirosLinha.ObterPor(remessaId);
            remessa.Arquivos = _todasAsRemessaDadosParceirosArquivo.ObterPor(remessaId);

            return remessa;
        }

        public List<AdminCreditoRemessaDadosParceiros> ObterPor(int convenioId, RemessaCobrancaStatusEnum statusEnum)
        {
            return _todasAsRemessaDadosParceiros.ObterPor(convenioId, statusEnum);
        }

        /// <summary>
        /// Reloads the batch, fetches each file's content by its ArquivoId and exports it into the
        /// chosen folder, replacing any file with the same name. It throws when the batch has no
        /// stored files.
        /// </summary>
        public void SalvarArquivo(AdminCreditoRemessaDadosParceiros remessaDadosParceiros, string diretorioSelecionado)
        {
            var remessa = ObterPor(remessaDadosParceiros.Codigo);

            if (remessa.Arquivos.IsEmpty()) throw new Exception("Não foi encontrado arquivos de remessas no banco de dados para a remessa selecionada.");
            foreach (var arquivo in remessa.Arquivos)
            {
                arquivo.ArquivoAdminCredito = _todosOsArquivo.ObterPor(arquivo.ArquivoId);
                _todosOsArquivo.Exportar(arquivo.ArquivoAdminCredito, diretorioSelecionado, removeSeExiste: true);
            }
        }

        /// <summary>
        /// The header and all of its lines are removed by the batch's Codigo inside one
        /// transaction.
        /// </summary>
        public void Remover(AdminCreditoRemessaDadosParceiros remessaDadosParceiros)
        {
            using (var transacao = _controleDeTransacao.Crie())
            {
                _todasAsRemessaDadosParceiros.Remover(remessaDadosParceiros);
                _todasAsRemessaDadosParceirosLinha.Remover(remessaDadosParceiros.Codigo);
                transacao.Complete();
            }
        }

        /// <summary>
        /// Lines are removed by their own Codigo, not by the batch, so a caller can drop a subset
        /// of partners from a batch.
        /// </summary>
        public void RemoverRemessaLinhas(List<RemessaDadosParceirosLinha> remessaParceiros)
        {
            using (var transacao = _controleDeTransacao.Crie())
            {
                _todasAsRemessaDadosParceirosLinha.Remover(remessaParceiros.Select(c => c.Codigo).ToList());
                transacao.Complete();
            }
        }

        /// <summary>
        /// Reopens a processed batch and reverses the partner flags; this is allowed only within a
        /// limited age.
        /// </summary>
        public bool Cancelar(AdminCreditoRemessaDadosParceiros remessaDadosParceiros)
        {
            // TimeSpan.Days drops the partial day, so a batch that is 10 days and 23 hours old
            // counts as 10 and can still be cancelled, while one that is 11 days old throws.
            var diasCanceladoDaRemessa = (DateTime.Now - remessaDadosParceiros.DataRemessa).Days;
            if (diasCanceladoDaRemessa > 10)
                throw new Exception("Existem parceiros com status de dados cadastrais enviado. Essa remessa não pode ser cancelada");

            var remessa = ObterPor(remessaDadosParceiros.Codigo);
            var parceirosCodigo = remessa.Linhas.Select(c => c.ParceiroCodigo).ToList();
            // Resets partners that are either flagged as sent or pass
            // ValidaParceiroParaDadosCadastrais. Other partners in the batch keep their current
            // flag.
            var parceiros = _servicoDeParceiro.ObterPorCodigos(parceirosCodigo).Where(x => x.DadosCadastraisEnviados || ExtensaoParaDadosParceiro.ValidaParceiroParaDadosCadastrais(x)).ToList();
            remessa.StatusEnum = RemessaCobrancaStatusEnum.EmAberto;

            using (var transacao = _controleDeTransacao.Crie())
            {
                var parceirosAtualizar = parceiros.Select(x => new AtualizarDadosParceiroAdminCredito
                {
                    ParceiroCodigo = x.ParceiroCodigo,
                    DadosCadastraisEnviados = false
                }).ToList();

                _todosOsParceiroAtualizarDados.AtualizarStatusDadosCadastrais(parceirosAtualizar);

                // The stored file links of this batch are removed, and the header is saved back as
                // EmAberto in the same transaction as the flag reset.
                _todasAsRemessaDadosParceirosArquivo.Remover(remessa.Codigo);
                _todasAsRemessaDadosParceiros.Atualizar(remessa);
                transacao.Complete();
            }

            return true;
        }

        public List<RemessaDadosParceirosLinha> ObterRemessaLinhasPor(int remessaId)
        {
            return _todasAsRemessaDadosParceirosLinha.ObterPor(remessaId);
        }

       

        /// <summary>
        /// Fetches the partners again, with their Entrega address type and fiscal data, and wraps
        /// all of them in one transaction record, so the generator receives a single-item list.
        /// </summary>
        private List<TransacaoAnaliseCredito> ObterTransacaoAnaliseCredito(ParametroGeral parametros, List<Parceiro> dadosParceiros)
        {
            var parceiroCodigo = dadosParceiros.Select(c => c.ParceiroCodigo).ToList();
            var dadosEnderecosParceirro = _servicoDeParceiro.ObterParceirosComEnderecoEDadosFiscais(TipoDeEnderecoEnum.Entrega, parceiroCodigo);

            var transacaoAnaliseCredito = new TransacaoAnaliseCredito
            {
                DadosDoParceiro = ObterDadosParceiro(parametros, dadosEnderecosParceirro)
            };

            return new List<TransacaoAnaliseCredito>() { transacaoAnaliseCredito };
        }

        private List<CadastroParceiro> ObterDadosParceiro(ParametroGeral parametros, List<Parceiro> parceiros)
        {
            var tipoDeInscricao = 0;
            var tipoInscricaoCnpj = 2;
            var tipoInscricaoCpf = 1;

            // Turns each partner into a record for the file, with text fields stripped of accents
            // and null values replaced by empty strings.
            var listaDeDadosParceiro = parceiros.Select((c, index) =>
             {

                 // CNPJ wins when it is non-blank after trimming; otherwise CPF is used. The
                 // result is cleaned and stripped of symbols, and it is null if the partner has no
                 // fiscal data.
                 var cpfCnpj = (string.IsNullOrEmpty(c.DadosFiscais?.Cnpj?.Trim()) ? c.DadosFiscais?.Cpf?.LimparCpf() : c.DadosFiscais.Cnpj.LimparCnpj())?.NoSimbols();
                 if (!string.IsNullOrEmpty(cpfCnpj))
                 {
                     // More than 11 digits means CNPJ (code 2), otherwise CPF (code 1). For
                     // example, a 14-digit CNPJ gives 2 and an 11-digit CPF gives 1.
                     tipoDeInscricao = (cpfCnpj.Length > 11) ? tipoInscricaoCnpj : tipoInscricaoCpf;
                 }

                 // The address comes from EnderecoPadraoPagamento. Cidade and Uf are copied as
                 // they are, without accent removal, and the CEP is passed through RemoveCharacter
                 // with "-.".
                 var cadastroParceiro = new CadastroParceiro
                 {
                     ParceiroCodigo = c.ParceiroCodigo,
                     ParceiroNome = c.RazaoSocial,
                     CpfCnpj = cpfCnpj,
                     TipoDeEndereco = c.EnderecoPadraoPagamento?.TipoDeLogradouro?.NoAccents() ?? "",
                     Endereco = c.EnderecoPadraoPagamento?.Logradouro?.NoAccents() ?? "",
                     NumeroDoEndereco = c.EnderecoPadraoPagamento?.Numero?.NoAccents() ?? "",
                     ComplementoDoEndereco = c.EnderecoPadraoPagamento?.Complemento?.NoAccents() ?? "",
                     BairroDoFavorecido = c.EnderecoPadraoPagamento?.Bairro?.NoAccents() ?? "",
                     Cidade = c.EnderecoPadraoPagamento?.Municipio?.Nome ?? "",
                     Uf = c.EnderecoPadraoPagamento?.Estado ?? "",
                     Cep = c.EnderecoPadraoPagamento?.Cep?.RemoveCharacter("-.") ?? "",
                     EnderecoDeEmail = c.Email ?? "",
                     TipoDeInscricao = tipoDeInscricao.ToString(),
                     InscricaoEstadual = c.Instituicao ?? "",
                 };
                 PreencherTelefonesDoParceiro(cadastroParceiro, parametros, c);
                 return cadastroParceiro;
             }).ToList();




            return listaDeDadosParceiro;
        }


        /// <summary>
        /// An enum value not listed here leaves Ddd and Telefone unset.
        /// </summary>
        private void PreencherTelefonesDoParceiro(CadastroParceiro cadastroParceiro, ParametroGeral parametro, Parceiro parceiro)
        {
            switch (parametro.ConfigTelefoneNoParceiroEnum)
            {
                case ConfiguracaoDeTelefoneNoParceiroEnum.AmbosCamposDddMaisTelefone:
                    // Uses Telefone1, or Telefone2 when Telefone1 is empty. It keeps only the
                    // digits, drops leading zeros and caps the area code with MaxLength(2). For
                    // example, "(011) 98765-4321" becomes "11987654321", which gives DDD "11".
                    cadastroParceiro.Ddd = (string.IsNullOrEmpty(parceiro.Telefone1) ? parceiro.Telefone2 : parceiro.Telefone1)?.RetornaSomenteNumeros()?.TrimStart('0')?.MaxLength(2);
                    // When the stripped number has two digits or fewer, the phone is left empty.
                    cadastroParceiro.Telefone = RemoverDdd((string.IsNullOrEmpty(parceiro.Telefone1) ? parceiro.Telefone2 : parceiro.Telefone1)?.RetornaSomenteNumeros()?.TrimStart('0'));
                    break;
                case ConfiguracaoDeTelefoneNoParceiroEnum.Telefone1MaisTelefone2:
                    // In this mode, the area code comes from Telefone1 and the number is Telefone2
                    // copied raw, without digit filtering.
                    cadastroParceiro.Ddd = parceiro.Telefone1?.RetornaSomenteNumeros()?.TrimStart('0')?.MaxLength(2) ?? "";
                    cadastroParceiro.Telefone = parceiro.Telefone2 ?? "";
                    break;
                case ConfiguracaoDeTelefoneNoParceiroEnum.Telefone2MaisTelefone1:
                    // This mode mirrors the one above with the fields swapped: the area code comes
                    // from Telefone2 and Telefone1 is copied raw as the number.
                    cadastroParceiro.Ddd = parceiro.Telefone2?.RetornaSomenteNumeros()?.TrimStart('0')?.MaxLength(2) ?? "";
                    cadastroParceiro.Telefone = parceiro.Telefone1 ?? "";
                    break;
            }
        }

        /// <summary>
        /// Drops the first two characters, which are taken as the area code. For example,
        /// "11987654321" becomes "987654321". A null input stays null.
        /// </summary>
        private static string RemoverDdd(string numero)
        {
            if (numero == null) return null;
            return numero.Length > 2 ? numero.Substring(2) : string.Empty;
        }

    }


}
