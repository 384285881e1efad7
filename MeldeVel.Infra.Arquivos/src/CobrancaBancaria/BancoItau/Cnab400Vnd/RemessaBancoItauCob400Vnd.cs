/*
 * Builds the ordered record list for a 400-position Itaú billing remittance file. The list holds
 * one header, then for each billing document a type-1 detail that may be followed by a type-5
 * e-mail record, and finally one trailer. A counter on the instance numbers the records in the
 * order they are built, so the header, details and trailer must be created in that order for the
 * sequence to match their position in the file. The detail record takes values from the account,
 * the document and its messages, and its protest, interest and instruction steps run in a fixed
 * order where later steps can overwrite earlier ones.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400Vnd.Registros;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400Vnd
{
    public class RemessaBancoItauCob400Vnd : BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// Compared with ContaCorrenteCobranca.AcaoRemessa, so the e-mail record is produced only
        /// for remittances with this action code.
        /// </summary>
        private const string AcaoRemessaEntradaTitulo = "01";

        /// <summary>
        /// Starts at zero with each instance and goes up by one for every record built, whatever
        /// its type.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        public RemessaBancoItauCob400Vnd()
        {
            LayoutBancario = new BancoItauCob400VndLayout();
        }

        /// <summary>
        /// The type-5 e-mail record is registered with the engine because it is added to
        /// the record list.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new MultiRecordEngine(
                typeof(BancoItauCob400VndHeader),
                typeof(BancoItauCob400VndDetalhe1),
                typeof(BancoItauCob400VndDetalhe5),
                typeof(BancoItauCob400VndTrailer)
                );

        /// <summary>
        /// The three steps must run in this order because each record takes its sequence number
        /// when it is built, not when it is written.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();

            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var header = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(header);
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // Each e-mail record goes right after its own detail. For example, documents A (with
            // e-mail) and B (without) are numbered header 1, A detail 2, A e-mail 3, B detail 4,
            // trailer 5.
            foreach (DocumentoCobranca documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroDetalhe1 = ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registroDetalhe1);

                var registroDetalhe5 = ObterRegistroDetalhe5OpcionalEmail(documento);
                if(registroDetalhe5 != null)
                    listaDeRegistros.Add(registroDetalhe5);
            }
        }

        /// <summary>
        /// Returns null unless the action code is entry, the bank sends the slip by e-mail and the
        /// payer has an address. The sequence number is taken only after every check passes, so
        /// skipped records leave no gap in the numbering.
        /// </summary>
        private BancoItauCob400VndDetalhe5 ObterRegistroDetalhe5OpcionalEmail(DocumentoCobranca documento)
        {
            if (ContaCorrenteCobranca.AcaoRemessa != AcaoRemessaEntradaTitulo)
                return null;

            if (!documento.BancoEnviaBoletoPorEmail)
                return null;

            if (string.IsNullOrEmpty(documento.Sacado.EnderecoDeEmail))
                return null;

            var registroDetalhe5 = new BancoItauCob400VndDetalhe5
            {
                EmailDoPagador = documento.Sacado.EnderecoDeEmail,
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
            };

            return registroDetalhe5;
        }

        /// <summary>
        /// Agency and account keep only the text before the first '-', so "1234-5" becomes "1234";
        /// the account digit comes from its own field.
        /// </summary>
        private BancoItauCob400VndDetalhe1 ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            var resultado = new BancoItauCob400VndDetalhe1
            {
                EmpresaTipoInscricao = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                EmpresaInscricao = ContaCorrenteCobranca.Cedente.CnpjCpf.NoSimbols(),
                Banco = ContaCorrenteCobranca.Banco,
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                ContaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                NumeroCarteira = documento.Carteira,
                Carteira = ContaCorrenteCobranca.Carteira.Tipo,
                Ocorrencia = ContaCorrenteCobranca.AcaoRemessa,
                SeuNumero = documento.NumeroControle,
                DataEmissao = documento.DataDocumento,
                DataVencimento = documento.DataVencimento,
                NumeroDocumento = documento.NumeroDocumento,
                ValorDoTitulo = documento.ValorDocumento,
                TipoInscricaoPagador = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao).To<int>(),
                InscricaoPagador = documento.Sacado.CnpjCpf.NoSimbols(),
                NomePagador = documento.Sacado.Nome.NoAccents().NoSimbols().ToUpper(),
                Endereco = ObterEnderecoCompletoSacado(documento).ToUpper(),
                Bairro = documento.Sacado.BairroDoFavorecido.NoAccents().NoSimbols().ToUpper(),
                Cep = documento.Sacado.Cep.NoAccents().NoSimbols().ToUpper(),
                Cidade = documento.Sacado.Cidade.NoAccents().NoSimbols().ToUpper(),
                Estado = documento.Sacado.Uf.NoAccents().NoSimbols().ToUpper(),
                Especie = documento.TipoDocumento,
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
            };

            // NossoNumero is filled only when the bank neither issues the slip nor generates the
            // number, or when the wallet code is "350"; otherwise it is left unset. Its check
            // digit after '-' is dropped.
            if ((!documento.BancoEmiteBoleto && !documento.BancoGeraNossoNumero) || ContaCorrenteCobranca.Carteira.Codigo.Equals("350"))
            {
                resultado.NossoNumero = documento.NossoNumero.Split('-')[0];
            }

            // An empty code leaves Instrucao1 unset here, and PreencherProtestoPadrao may still
            // overwrite a code set at this step.
            if (!string.IsNullOrEmpty(documento.CodigoInstrucao1))
            {
                resultado.Instrucao1 = documento.CodigoInstrucao1;
            }

            // Order matters: PreencherInstrucaoProtestoBaixaNegativacao runs last, so its value
            // for DiasProtestoDevolucao replaces the one set by the standard protest step.
            PreencherProtestoPadrao(resultado, documento);
            PreencherJuros(resultado, documento);
            PreencherInstrucaoProtestoBaixaNegativacao(documento, resultado);
            return resultado;
        }

        private void PreencherProtestoPadrao(BancoItauCob400VndDetalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            // Uses the first protest message meant for the remittance, alone or together with the
            // slip. It writes "35" for business days or "34" otherwise into Instrucao1, replacing
            // any code from the document.
            var destinos = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagem = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinos.Contains(x.DestinoEnum));

            if (mensagem == null)
                return;

            var instrucao = documento.ProtestoDiasUteis ? "35" : "34";

            registroDetalhe1.Instrucao1 = instrucao;
            registroDetalhe1.DiasProtestoDevolucao = mensagem.DiasAplicar.ToString();
        }

        private static void PreencherInstrucaoProtestoBaixaNegativacao(DocumentoCobranca documento, BancoItauCob400VndDetalhe1 registroDetalhe1)
        {
            // The three checks run in sequence and each may overwrite DiasProtestoDevolucao, so
            // the last match wins. For example, codes "34" and "02" with DiasProtesto 5 and
            // DiasParaBaixaDevolucao 10 end with "10". Null codes are replaced by an empty string,
            // which never matches.
            var codigosProtesto = new List<string>() { "34", "35" };
            if (!documento.MensagemDeProtesto && documento.DiasProtesto > 0 && (codigosProtesto.Contains(documento.CodigoInstrucao1 ?? "") || codigosProtesto.Contains(documento.CodigoInstrucao2 ?? "")))
            {
                registroDetalhe1.DiasProtestoDevolucao = documento.DiasProtesto.ToString();
            }

            var codigosBaixaDevolucao = new List<string>() { "02", "03" };
            if (documento.DiasParaBaixaDevolucao > 0 && (codigosBaixaDevolucao.Contains(documento.CodigoInstrucao1 ?? "") || codigosBaixaDevolucao.Contains(documento.CodigoInstrucao2 ?? "")))
            {
                registroDetalhe1.DiasProtestoDevolucao = documento.DiasParaBaixaDevolucao.ToString();
            }

            var codigoNegativacao = new List<string>() { "66" };
            if (documento.DiasProtesto > 0 && (codigoNegativacao.Contains(documento.CodigoInstrucao1 ?? "") || codigoNegativacao.Contains(documento.CodigoInstrucao2 ?? "")))
            {
                registroDetalhe1.DiasProtestoDevolucao = documento.DiasProtesto.ToString();
            }
        }

        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            // Builds "type street, number - complement" with accents removed. A null part leaves
            // its separators in place, and Trim removes only the spaces at both ends.
            return $"{documento.Sacado.TipoDeEndereco?.NoAccents()} {documento.Sacado?.Endereco?.NoAccents()}, {documento.Sacado?.NumeroDoEndereco?.NoAccents()} - {documento.Sacado?.ComplementoDoEndereco?.NoAccents()}".Trim().TrimStart();
        }

        private void PreencherJuros(BancoItauCob400VndDetalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var destinos = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            // Only the first interest message meant for the remittance counts, and its percentage
            // is copied unchanged. Without one, TaxaJuros is left as it is.
            var mensagem = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinos.Contains(x.DestinoEnum));

            if (mensagem == null)
                return;

            registroDetalhe1.TaxaJuros = mensagem.Percentual;
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            BancoItauCob400VndTrailer trailler = ObterTrailer();
            listaDeRegistros.Add(trailler);
        }

        private BancoItauCob400VndTrailer ObterTrailer()
        {
            // Built last, so its sequence number equals the total count of records including the
            // trailer itself.
            var trailler = new BancoItauCob400VndTrailer
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>(),
            };

            return trailler;
        }

        private BancoItauCob400VndHeader ObterRegistroHeaderArquivo()
        {
            // Looks for a custom field on the first document whose name matches
            // CampoNomeCedenteRemessa, ignoring case. It yields null when there are no documents.
            var campoNomeCedente = ContaCorrenteCobranca.DocumentosCobranca.FirstOrDefault()?.MeusCampos.FirstOrDefault(x => x.Nome?.ToUpper() == ContaCorrenteCobranca.CampoNomeCedenteRemessa.ToUpper());

            // A non-empty field value is used in upper case; otherwise the account holder's name
            // is used with accents removed and in upper case.
            var nomeEmpresa = string.IsNullOrEmpty(campoNomeCedente?.Valor?.ToString()) ? ContaCorrenteCobranca.Cedente.Nome?.RemoverAcentos()?.ToUpper() : campoNomeCedente?.Valor?.ToString().ToUpper();

            // Built first through CrieListaDeRegistros, so the header always gets sequence number
            // 1.
            var header = new BancoItauCob400VndHeader
            {
                Banco = "341",
                Operacao = EnumTipoDeArquivo.Remessa.To<int>(),
                LiteralRemessa = "REMESSA",
                LiteralServico = "FINANCIAMENTO",
                TipoDeServico = "04",
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                ContaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                DataGeracao = DateTime.Today,
                NomeDaEmpresa = nomeEmpresa,
                NomeDoBanco = "BANCO ITAU SA".ToUpper(),
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
            };

            return header;
        }

        /// <summary>
        /// Pre-increment, so the first call returns 1 and each later call returns one more.
        /// </summary>
        private int ObterSequencialRegistroNoArquivo() => ++SequencialRegistroArquivo;

        /// <summary>
        /// Maps CNPJ to "2" and CPF to "1"; any other value yields "0". For the payer the result is
        /// converted to an int.
        /// </summary>
        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            switch (cendenteTipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cnpj: return "2";
                case EnumTipoDeInscricaoGenerico.Cpf: return "1";

            }

            return "0";
        }


    }
}
