/*
 * Builds the record list for a CNAB400 remittance file that FileHelpers' MultiRecordEngine writes
 * out. CrieListaDeRegistros adds one header first. Then, for each document in
 * ContaCorrenteCobranca.DocumentosCobranca, it adds a type-1 detail and, when there are messages
 * to send, a type-2 detail. A trailer comes last. Every record takes its sequence number from the
 * shared SequencialRegistroArquivo counter at the moment it is built, so the numbers follow the
 * order of the list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoUniprime.Cnab400.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoUniprime.Cnab400
{
    internal class RemessaBancoUniprimeCob400 : BaseGerarArquivoRemessaCobranca
    {
        private const int Zero = 0;

        /// <summary>
        /// Per-instance counter behind ObterSequenciaRegistro; it starts at 0 and only grows.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        public RemessaBancoUniprimeCob400()
        {
            LayoutBancario = new BancoUniprimeCob400Layout();
        }

        /// <summary>
        /// The engine must know every record type placed in the list, or it cannot write them.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() =>
            new MultiRecordEngine(typeof(BancoUniprimeCob400Header),
                typeof(BancoUniprimeCob400Detalhe1), typeof(BancoUniprimeCob400Detalhe2),
                typeof(BancoUniprimeCob400Trailer));

        /// <summary>
        /// Order matters: the header must take sequence number 1 and the trailer the last one. For
        /// example, two documents, where only the first has a type-2, give header 1, detail1 2,
        /// detail2 3, detail1 4, trailer 5.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();

            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailer(listaDeRegistros);

            return listaDeRegistros;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var registroHeaderArquivo = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(registroHeaderArquivo);
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var detalhe1 = ObterDetalhe1(documento);
                listaDeRegistros.Add(detalhe1);

                var detalhe2 = ObterDetalhe2(documento);
                // A null detail2 means no type-2 record for this document, and no sequence number
                // was used up for it.
                if(detalhe2 != null)
                    listaDeRegistros.Add(detalhe2);
            }
        }

        private void AdicioneTrailer(List<object> listaDeRegistros)
        {
            var registroTrailer = ObterTrailer();
            listaDeRegistros.Add(registroTrailer);
        }

        /// <summary>
        /// The first record built, so NumeroSequencial comes out as "1" on a fresh instance;
        /// SequencialRemessa is the remittance number, not the record count.
        /// </summary>
        private BancoUniprimeCob400Header ObterRegistroHeaderArquivo()
        {
            var header = new BancoUniprimeCob400Header
            {
                IdentificacaoRegistro = "0",
                IdentificacaoRemessa = "1",
                LiteralRemessa = "REMESSA",
                CodigoServico = "01",
                LiteralServico = "COBRANCA",
                CodigoEmpresa = ContaCorrenteCobranca.CodigoConvenio,
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.EmMaisculo().RemovaAcentos(),
                CodigoBanco = "084",
                NomeBanco = "SISPRIME",
                DataGravacao = DateTime.Today,
                IdentificacaoDoSistema = "MX",
                SequencialRemessa = ContaCorrenteCobranca.NumeroRemessa.ToString(),
                NumeroSequencial = ObterSequenciaRegistro()
            };

            return header;
        }

        /// <summary>
        /// Takes the part before '-' of agency and account, pads them to 4 and 7 digits and appends
        /// the account check digit. For example, agency "123-4", account "98765-0" and digit "0"
        /// give "0123" + "0098765" + "0" = "012300987650".
        /// </summary>
        private string ObterAgenciaEContaEmpresa()
        {
            var strAgencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0].PadLeft(4, '0');
            var strConta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0].PadLeft(7, '0');
            var digitoVerificador = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta;

            return strAgencia + strConta + digitoVerificador;
        }

        private BancoUniprimeCob400Detalhe1 ObterDetalhe1(DocumentoCobranca documento)
        {
            // Here the agency is padded to 5 digits and the account is not padded.
            // CondicaoDeEmissao is "1" when the bank emits the boleto, else "2". DataDesconto is
            // the due date as ddMMyy only when there is a positive discount, otherwise empty.
            var detalhe1 = new BancoUniprimeCob400Detalhe1
            {
                IdentificacaoRegistro = "1",
                CodigoCarteira = documento.Carteira,
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0].PadLeft(5, '0'),
                Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                DigitoConta = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta,
                CodigoBanco = "084",
                IdentificacaoTituloNoBanco = documento.NossoNumero,
                CondicaoDeEmissao = documento.BancoEmiteBoleto ? "1" : "2",
                OcorrenciaRemessa = ContaCorrenteCobranca.AcaoRemessa,
                NumeroDocumento = documento.NumeroDocumento.RemovaEspacos(),
                DataVencimento = documento.DataVencimento,
                ValorTitulo = documento.ValorDocumento,
                EspecieDoTitulo = documento.TipoDocumento,
                Aceite = documento.Aceito,
                DataEmissao = documento.DataDocumento,
                ValorDiaDeAtraso = documento.JurosPorDia,
                DataDesconto = documento.ValorDesconto > decimal.Zero
                    ? documento.DataVencimento.ToString("ddMMyy")
                    : "",
                ValorDesconto = documento.ValorDesconto,
                ValorAbatimento = documento.ValorAbatimento.ToString(),
                TipoInscricaoPagador = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao),
                InscricaoPagador = documento.Sacado.CnpjCpf.NoSimbols(),
                NomePagador = documento.Sacado.Nome.NoAccents().NoSimbols().ToUpper(),
                Endereco = ObterEnderecoCompletoSacado(documento),
                Cep = documento.Sacado.Cep?.NoAccents().NoSimbols(),
                Bairro = documento.Sacado.BairroDoFavorecido?.NoSimbols().EmMaisculo(),
                Cidade = documento.Sacado.Cidade?.NoSimbols().EmMaisculo(),
                Uf = documento.Sacado.Uf?.EmMaisculo(),
                NumeroSequencial = ObterSequenciaRegistro(),
                NumeroDeControle = documento.NumeroControle,
            };

            // Runs after the initializer, so a matching interest message overrides the
            // ValorDiaDeAtraso taken from JurosPorDia.
            PreencherMulta(detalhe1, documento);
            PreencherJuros(detalhe1, documento);
            
            return detalhe1;
        }

        /// <summary>
        /// Uses only the first Juros message meant for the remittance (alone or with the boleto);
        /// with none, the JurosPorDia value set earlier stays.
        /// </summary>
        private void PreencherJuros(BancoUniprimeCob400Detalhe1 registroTransacao, DocumentoCobranca documento)
        {
            var destinoMensagem = new List<DestinoMensagenEnum>()
                { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            var mensagemDeJuros =
                documento.Mensagens.FirstOrDefault(x =>
                    x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagem.Contains(x.DestinoEnum));

            if (mensagemDeJuros == null)
                return;

            registroTransacao.ValorDiaDeAtraso = mensagemDeJuros.Valor;
        }

        private void PreencherMulta(BancoUniprimeCob400Detalhe1 detalhe1, DocumentoCobranca documento)
        {
            var destinoMensagem = new List<DestinoMensagenEnum>()
                { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            var mensagemDeMulta =
                documento.Mensagens.FirstOrDefault(x =>
                    x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagem.Contains(x.DestinoEnum));

            // Without a multa message, CampoDeMulta gets the no-multa code as an integer string
            // and PercentualMulta is left unset.
            if (mensagemDeMulta == null)
            {
                detalhe1.CampoDeMulta = TipoMultaEnum.NaoTemMulta.To<int>().ToString();
                return;
            }

            // N2 gives two decimals, so 2.5 becomes 2.50 (separators by current culture) before
            // RemovaSimbolos runs.
            detalhe1.PercentualMulta = mensagemDeMulta.Percentual.ToString("N2").RemovaSimbolos();
            detalhe1.CampoDeMulta = mensagemDeMulta.CodigoInstrucao;
        }

        /// <summary>
        /// Any type other than CPF or CNPJ is sent as the "not informed" code.
        /// </summary>
        private static string ObterTipoDeInscricao(Bancos.EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            switch (cendenteTipoDeInscricao)
            {
                case Bancos.EnumTipoDeInscricaoGenerico.Cpf:
                    return TipoInscricaoBancoUniprime.Cpf;
                case Bancos.EnumTipoDeInscricaoGenerico.Cnpj:
                    return TipoInscricaoBancoUniprime.Cnpj;
                default:
                    return TipoInscricaoBancoUniprime.NaoInformado;
            }
        }

        /// <summary>
        /// Null parts become empty, but their separators stay. With only Endereco "Rua A" the
        /// string is " RUA A,  - ", which Trim turns into "RUA A,  -".
        /// </summary>
        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            string enderecoSacado = $"{documento.Sacado?.TipoDeEndereco?.NoAccents().ToUpper()} " +
                                    $"{documento.Sacado?.Endereco?.NoAccents().ToUpper()}" +
                                    $", {documento.Sacado?.NumeroDoEndereco?.NoAccents().ToUpper()}" +
                                    $" - {documento.Sacado?.ComplementoDoEndereco?.NoAccents().ToUpper()}";

            enderecoSacado = enderecoSacado.Trim().TrimStart();

            return enderecoSacado;
        }

        /// <summary>
        /// Returns null when the bank emits the boleto or no Multa, Juros, Protesto or Outras
        /// message targets the remittance. Both checks come before the sequence number is taken, so
        /// skipped records leave no gap.
        /// </summary>
        private object ObterDetalhe2(DocumentoCobranca documento)
        {
            if(documento.BancoEmiteBoleto)
                return null;

            var tipoDeMensagens = new List<TipoMensagemEnum>()
                { TipoMensagemEnum.Multa, TipoMensagemEnum.Juros, TipoMensagemEnum.Protesto, TipoMensagemEnum.Outras };

            var destinoMensagem = new List<DestinoMensagenEnum>()
                { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            var mensagens = documento.Mensagens.Where(x => tipoDeMensagens.Contains(x.TipoEnum) &&
                                                           destinoMensagem.Contains(x.DestinoEnum)).ToList();

            if (!mensagens.Any())
                return null;

            var detalhe2 = new BancoUniprimeCob400Detalhe2
            {
                IdentificacaoRegistro = "2",
                NumeroSequencial = ObterSequenciaRegistro()
            };

            // Each message slot is fixed by type: 1 multa, 2 juros, 3 protesto, 4 others. Only the
            // first message of each type is used, and a type with no message leaves its slot
            // unset.
            var mensagem1 = mensagens.FirstOrDefault(x =>
                x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagem.Contains(x.DestinoEnum));

            if(mensagem1 != null)
                detalhe2.Mensagem1 = mensagem1.Descricao.ToUpper().RemoverTagHtml();

            var mensagem2 = mensagens.FirstOrDefault(x =>
                x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagem.Contains(x.DestinoEnum));

            if(mensagem2 != null)
                detalhe2.Mensagem2 = mensagem2.Descricao.ToUpper().RemoverTagHtml();

            var mensagem3 = mensagens.FirstOrDefault(x =>
                x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagem.Contains(x.DestinoEnum));

            if(mensagem3 != null)
                detalhe2.Mensagem3 = mensagem3.Descricao.ToUpper().RemoverTagHtml();

            var mensagem4 = mensagens.FirstOrDefault(x =>
                x.TipoEnum == TipoMensagemEnum.Outras && destinoMensagem.Contains(x.DestinoEnum));

            if(mensagem4 != null)
                detalhe2.Mensagem4 = mensagem4.Descricao.ToUpper().RemoverTagHtml();

            return detalhe2;
        }

        /// <summary>
        /// Built last, so its sequence number equals the number of records in the list.
        /// </summary>
        private BancoUniprimeCob400Trailer ObterTrailer() => new BancoUniprimeCob400Trailer()
        {
            IdentificacaoRegistro = "9",
            NumeroSequencial = ObterSequenciaRegistro()
        };

        /// <summary>
        /// Pre-increment, so the first value handed out is "1".
        /// </summary>
        private string ObterSequenciaRegistro() => (++SequencialRegistroArquivo).ToString();
    }
}
