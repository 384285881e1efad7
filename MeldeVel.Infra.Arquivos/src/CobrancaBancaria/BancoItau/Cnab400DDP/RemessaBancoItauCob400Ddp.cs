/*
 * Builds the Itaú CNAB400 DDP remittance file. CrieListaDeRegistros puts one header first, then
 * one Detalhe1 per document plus an optional Detalhe5 e-mail record, and one trailer last. The
 * MultiRecordEngine from CrieEngineDeGeracaoDoArquivo knows these four record types. Every record
 * builder draws its SequencialArquivo from the shared counter SequencialRegistroArquivo, so
 * sequence numbers follow the order in which the records are built. Account-wide fields come from
 * ContaCorrenteCobranca and title fields from each DocumentoCobranca.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400DDP
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using MeldeVel.Infra.Arquivos.Arquivos;
    using MeldeVel.Infra.Arquivos.Bancos;
    using MeldeVel.Infra.Arquivos.Layouts;
    using FileHelpers;
    using Registros;
    using Tipos.Extensoes;

    public class RemessaBancoItauCob400Ddp : BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// Compared with ContaCorrenteCobranca.AcaoRemessa. Both the e-mail record and leaving
        /// NossoNumero to the bank happen only for this action.
        /// </summary>
        private const string AcaoRemessaEntradaTitulo = "01";

        public RemessaBancoItauCob400Ddp()
        {
            LayoutBancario = new BancoItauCob400DdpLayout();
        }

        /// <summary>
        /// Starts at zero on a new instance and is only ever advanced by
        /// ObterSequencialRegistroNoArquivo, so a fresh instance numbers its records from 1.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Every object that CrieListaDeRegistros returns must be one of these four types.
            return new MultiRecordEngine(
                typeof(BancoItauCob400DdpHeader),
                typeof(BancoItauCob400DdpDetalhe1),
                typeof(BancoItauCob400DdpDetalhe5),
                typeof(BancoItauCob400DdpTrailer)
            );
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();
            
            // The order of these calls sets the numbering. With two documents where only the first
            // gets an e-mail record: header 1, Detalhe1 2, Detalhe5 3, Detalhe1 4, trailer 5.
            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var objTrailler = ObterTrailer();
            listaDeRegistros.Add(objTrailler);
        }

        private BancoItauCob400DdpTrailer ObterTrailer()
        {
            // Built after all detail records, so its sequence number equals the total record count
            // including itself.
            var trailler = new BancoItauCob400DdpTrailer
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
            };
            return trailler;
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // An empty document list still gives a header (1) and a trailer (2).
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroDetalhe1 = ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registroDetalhe1);

                var registroDetalhe5Email = ObterRegistroDetalhe5OpcionalEmail(documento);
                if (registroDetalhe5Email != null)
                    listaDeRegistros.Add(registroDetalhe5Email);
            }
        }

        private BancoItauCob400DdpDetalhe5 ObterRegistroDetalhe5OpcionalEmail(DocumentoCobranca documento)
        {
            // Each early return happens before the counter is touched, so skipped e-mail records
            // leave no gaps in the numbering.
            if (ContaCorrenteCobranca.AcaoRemessa != AcaoRemessaEntradaTitulo)
                return null;

            if (!documento.BancoEnviaBoletoPorEmail)
                return null;

            if (string.IsNullOrEmpty(documento.Sacado.EnderecoDeEmail))
                return null;

            var detalhes5 = new BancoItauCob400DdpDetalhe5
            {
                EmailDoPagador = documento.Sacado.EnderecoDeEmail,
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
            };

            return detalhes5;
        }

        private BancoItauCob400DdpDetalhe1 ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            // The sequence number is taken while this initializer runs, before the same document's
            // Detalhe5 is built.
            var detalhes1 =  new BancoItauCob400DdpDetalhe1
            {
                EmpresaTipoInscricao = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                EmpresaInscricao = ContaCorrenteCobranca.Cedente.CnpjCpf.NoSimbols(),
                Banco = ContaCorrenteCobranca.Banco,
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                ContaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                SeuNumero = documento.NumeroControle,
                NumeroCarteira = documento.Carteira,
                CarteiraTipo = ContaCorrenteCobranca.Carteira.Tipo,
                CarteiraDesconto = ContaCorrenteCobranca.Carteira.Codigo,
                Ocorrencia = ContaCorrenteCobranca.AcaoRemessa,
                DataEmissao = documento.DataDocumento,
                DataVencimento = documento.DataVencimento,
                NumeroDocumento = documento.NumeroDocumento,
                ValorDoTitulo = documento.ValorDocumento,
                TipoInscricaoPagador = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao).To<int>(),
                InscricaoPagador = documento.Sacado.CnpjCpf.RemovaSimbolos(),
                NomePagador = documento.Sacado.Nome.NoAccents().NoSimbols().ToUpper(),
                Endereco = ObterEnderecoCompletoSacado(documento).ToUpper(),
                Bairro = documento.Sacado.BairroDoFavorecido.NoAccents().NoSimbols().ToUpper(),
                Cep = documento.Sacado.Cep.NoAccents().NoSimbols().ToUpper(),
                Cidade = documento.Sacado.Cidade.NoAccents().NoSimbols().ToUpper(),
                Estado = documento.Sacado.Uf.NoAccents().NoSimbols().ToUpper(),
                Especie = documento.TipoDocumento,
                NomeSacadorAvalista = documento.SacadorAvalista?.Nome,
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
            };
            var registroDetalhe1 = detalhes1;

            // NossoNumero is filled from the document when neither bank flag is set, or when the
            // action isn't "01". For example, action "01" with BancoGeraNossoNumero true leaves it
            // unset.
            if (!(documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero) || AcaoRemessaEntradaTitulo != ContaCorrenteCobranca.AcaoRemessa)
            {
                registroDetalhe1.NossoNumero = documento.NossoNumero.NoSimbols();
            }

            // PreencherProtestoPadrao must run first, because the next call may overwrite
            // DiasProtestoDevolucao.
            PreencherProtestoPadrao(registroDetalhe1, documento);
            PreencherInstrucaoProtestoBaixaNegativacao(documento, registroDetalhe1);
            
            return registroDetalhe1;
        }

        private void PreencherInstrucaoProtestoBaixaNegativacao(DocumentoCobranca documento,
            BancoItauCob400DdpDetalhe1 detalhes1)
        {
            var codigosInstrucaoDevolucao = new List<string> { "34", "35" };
            // In each check, a null instruction code is treated as "", so it never matches. This
            // first check applies only when MensagemDeProtesto is false.
            if (!documento.MensagemDeProtesto && documento.DiasProtesto > 0 &&
                 (codigosInstrucaoDevolucao.Contains(documento.CodigoInstrucao1 ?? "") || codigosInstrucaoDevolucao.Contains(documento.CodigoInstrucao2 ?? "")))
            {
                detalhes1.DiasProtestoDevolucao = documento.DiasProtesto.ToString();
            }

            var codigoInstrucaoBaixa = new List<string> { "02", "03" };
            // The three checks are independent and the last match wins. For example,
            // CodigoInstrucao1 "02" with DiasParaBaixaDevolucao 5 and CodigoInstrucao2 "66" with
            // DiasProtesto 10 ends as "10".
            if (documento.DiasParaBaixaDevolucao > 0 && (codigoInstrucaoBaixa.Contains(documento.CodigoInstrucao1 ?? "") || codigoInstrucaoBaixa.Contains(documento.CodigoInstrucao2 ?? "")))
            {
                detalhes1.DiasProtestoDevolucao = documento.DiasParaBaixaDevolucao.ToString();
            }

            var codigoNegativacao = new List<string> { "66" };
            
            if (documento.DiasProtesto > 0 && (codigoNegativacao.Contains(documento.CodigoInstrucao1 ?? "") || codigoNegativacao.Contains(documento.CodigoInstrucao2 ?? "")))
            {
                detalhes1.DiasProtestoDevolucao = documento.DiasProtesto.ToString();
            }
        }

        private void PreencherProtestoPadrao(BancoItauCob400DdpDetalhe1 detalhes1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };
            // Uses the first Protesto message meant for the remittance, whether alone or together
            // with the boleto.
            var mensagemAtiva = documento.Mensagens.FirstOrDefault(x =>
                x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));
            
            // Without such a message the instruction stays "10" and the days field is left alone.
            // With one, it becomes "09" and takes the message's DiasAplicar.
            detalhes1.Instrucao1 = "10";
            if (mensagemAtiva == null)
                return;

            var instrucao1 = "09";
            detalhes1.Instrucao1 = instrucao1;
            detalhes1.DiasProtestoDevolucao = mensagemAtiva.DiasAplicar.ToString();
        }

        private string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            var dadosEndereco = new[]
            {
                documento.Sacado.TipoDeEndereco?.NoAccents(),
                " ",
                documento.Sacado?.Endereco?.NoAccents(),
                ", ",
                documento.Sacado?.NumeroDoEndereco?.NoAccents(),
                " - ",
                documento.Sacado?.ComplementoDoEndereco?.NoAccents()
            };

            // Null parts become empty in Concat, but the separators stay. Only Endereco "RUA X"
            // and number "10" gives " RUA X, 10 - ", which trims to "RUA X, 10 -".
            var enderecoCompleto =  string.Concat(dadosEndereco).Trim();
            enderecoCompleto = enderecoCompleto.TrimStart();
            return enderecoCompleto;
        }

        private string ObterTipoDeInscricao(MeldeVel.Infra.Arquivos.Bancos.EnumTipoDeInscricaoGenerico tipoDeInscricao)
        {
            // Any type other than Cnpj or Cpf maps to "0".
            switch (tipoDeInscricao)
            {
                case MeldeVel.Infra.Arquivos.Bancos.EnumTipoDeInscricaoGenerico.Cnpj:
                    return "2";
                case MeldeVel.Infra.Arquivos.Bancos.EnumTipoDeInscricaoGenerico.Cpf:
                    return "1";
                default: return "0";
            }
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var headerContract = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(headerContract);
        }

        private BancoItauCob400DdpHeader ObterRegistroHeaderArquivo()
        {
            // The company name is taken from the first document's MeusCampos entry whose Nome
            // matches CampoNomeCedenteRemessa, ignoring case through ToUpper. If there is no such
            // document, entry or value, it falls back to the cedente name with accents removed, in
            // upper case.
            var primeiroDocumentoDeCobranca = ContaCorrenteCobranca.DocumentosCobranca.FirstOrDefault();

            var nomeDoCedenteCampoMeusCampos = primeiroDocumentoDeCobranca
                ?.MeusCampos.FirstOrDefault(x => x.Nome?.ToUpper() == ContaCorrenteCobranca.CampoNomeCedenteRemessa.ToUpper());

            var nomeDoCedente = string.IsNullOrEmpty(nomeDoCedenteCampoMeusCampos?.Valor?.ToString())
                ? ContaCorrenteCobranca.Cedente.Nome?.RemoverAcentos().ToUpper()
                : nomeDoCedenteCampoMeusCampos?.Valor?.ToString().ToUpper();

            // The header is built before any detail, so its sequence number is 1.
            var header = new BancoItauCob400DdpHeader
            {
                Banco = "341",
                Operacao = EnumTipoDeArquivo.Remessa.To<int>(),
                LiteralRemessa = "REMESSA",
                LiteralServico = "EMPRESTIMO",
                TipoDeServico = "04",
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                ContaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                DataGeracao = DateTime.Today,
                NomeDaEmpresa = nomeDoCedente,
                NomeDoBanco = "BANCO ITAU SA".ToUpper(),
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
            };
            return header;
        }

        /// <summary>
        /// Pre-increment, so the first call returns 1 and each later call returns one more.
        /// </summary>
        private int ObterSequencialRegistroNoArquivo() => ++SequencialRegistroArquivo;
    }
}
