/*
 * Registers a charge by signing the request body as attached CMS SignedData with the client
 * certificate and posting it Base64-encoded over TLS 1.2. The response arrives as XML whose root
 * text holds JSON, and that JSON is deserialized into RetornoSucessoBradescoApiV22. A non-200
 * status that comes back without an exception yields a RetornoErroBradescoApiV22 instead.
 * WsBaseUri and Certificado must be set before ExecutarRequisicao is called.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using Newtonsoft.Json;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Cms;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using Org.BouncyCastle.X509.Store;
using RestSharp;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoBradesco.ApiV22
{
    public class RegistroCyroNorBradescoComunicadorV22 : IRegistroOnlineCobrancaComunicador
    {
        public string WsBaseUri { get; set; }

        public string ChaveAutenticacao1 { get; set; }
        public string ChaveAutenticacao2 { get; set; }
        public string ChaveAutenticacao3 { get; set; }

        public DataFormat WsFormat => DataFormat.Json;

        public string Token { get; set; }

        public string Identificador { get; set; }

        public X509Certificate2 Certificado { get; set; }


        public EnumTipoAmbienteProcessoApi TipoDeAmbiente { get; set; }
        public List<IParametroApi> ParametrosApi { get; set; }

        public object ObterToken(object obj = null)
        {
            // Token retrieval does not apply to this layout, so every call fails with
            // NotImplementedException.
            throw new NotImplementedException("Metodo Não implementado para esse Layout");
        }


        public object ExecutarRequisicao(Method method, object corpo, string complementoUrl = null)
        {
            var utf8 = new UTF8Encoding();
            CmsSignedDataGenerator cmsSignedData = new CmsSignedDataGenerator();
            SignerInfoGeneratorBuilder sib = new SignerInfoGeneratorBuilder();

            ArrayList certList = new ArrayList();

            // Certificado must carry an RSA private key; DotNetUtilities converts it into
            // BouncyCastle form for the SHA256WithRSA signer below.
            AsymmetricKeyParameter privateKey = Org.BouncyCastle.Security.DotNetUtilities.GetKeyPair(Certificado.PrivateKey).Private;


            // The public certificate is rebuilt from its DER bytes so BouncyCastle can embed it in
            // the signature and identify it as the signer.
            var certificadoObj = new System.Security.Cryptography.X509Certificates.X509Certificate(Certificado.RawData);
            var cert = DotNetUtilities.FromX509Certificate(certificadoObj);

            //PrivateKeys para Assinar (Certificado Digital)
            cmsSignedData.AddSignerInfoGenerator(sib.Build(new Asn1SignatureFactory("SHA256WithRSA", privateKey), cert));
            certList.Add(cert);

            var certs = X509StoreFactory.Create("Certificate/Collection", new X509CollectionStoreParameters(certList));
            cmsSignedData.AddCertificates(certs);

            // The signature covers the UTF-8 bytes of corpo.ToString(), so the exact text passed
            // in is what the receiver verifies.
            byte[] bytedata = utf8.GetBytes(corpo.ToString());
            CmsProcessableByteArray cmsProcessableByteArray = new CmsProcessableByteArray(bytedata);

            // Passing true encapsulates the content, so the JSON and its signature travel in one
            // PKCS#7 structure; its DER encoding is then Base64-encoded and sent as ASCII bytes.
            CmsSignedData signedData = cmsSignedData.Generate(cmsProcessableByteArray, true);

            byte[] signedBytes = signedData.GetEncoded();

            string stringsigned = Convert.ToBase64String(signedBytes);

            byte[] finalData = utf8.GetBytes(stringsigned);

            // This sets the protocol process-wide on ServicePointManager, so it also affects every
            // other HttpWebRequest made afterwards.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            var request = WebRequest.Create(WsBaseUri);
            request.Method = "POST";
            request.ContentType = "application/pkcs7-signature";
            request.ContentLength = finalData.Length;

            using (var dataStream = request.GetRequestStream())
            {
                dataStream.Write(finalData, 0, finalData.Length);
            }

            // HttpWebRequest throws WebException for error statuses, so the check below only sees
            // statuses it returns normally, such as 201 or 204.
            var response = request.GetResponse();
            var httpResponse = (HttpWebResponse) response;

            if (httpResponse.StatusCode != HttpStatusCode.OK)
            {
                
                return new RetornoErroBradescoApiV22
                {
                    cdErro = ((int)httpResponse.StatusCode).ToString(),
                    msgErro = httpResponse.StatusDescription
                };
            }
            else
            {

                using (Stream data = response.GetResponseStream())
                {

                    if (data == null)
                    {
                        return new RetornoErroBradescoApiV22()
                        {
                            cdErro = ((int) httpResponse.StatusCode).ToString(),
                            msgErro = httpResponse.StatusDescription

                        };
                    }


                    var streamReader = new StreamReader(data);
                    var responseData = streamReader.ReadToEnd();

                    // The body is XML whose root element's text content is a JSON document; that
                    // text is deserialized here and also stored raw in Content.
                    RetornoSucessoBradescoApiV22 objetoretorno =
                        JsonConvert.DeserializeObject<RetornoSucessoBradescoApiV22>(XDocument.Parse(responseData).Root?.Value);


                    objetoretorno.Content = XDocument.Parse(responseData).Root?.Value;
                    return objetoretorno;
                }

            }
        }

    }
}
