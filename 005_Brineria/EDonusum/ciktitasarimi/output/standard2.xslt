<?xml version="1.0" encoding="UTF-8"?>
<!-- Giden fatura önizleme tasarımı: UBL-TR Invoice belgesini HTML sayfasına çevirir. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
    xmlns:inv="urn:oasis:names:specification:ubl:schema:xsd:Invoice-2"
    xmlns:cac="urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2"
    xmlns:cbc="urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2"
    exclude-result-prefixes="inv cac cbc">
  <xsl:output method="html" encoding="UTF-8" indent="yes"/>

  <xsl:template match="/inv:Invoice">
    <html>
      <head>
        <meta charset="UTF-8"/>
        <title><xsl:value-of select="cbc:ID"/></title>
        <style>
          body { font-family: sans-serif; font-size: 12px; }
          table { border-collapse: collapse; width: 100%; }
          td, th { border: 1px solid #888; padding: 4px; }
          .sayi { text-align: right; }
          .taraf { width: 50%; vertical-align: top; }
        </style>
      </head>
      <body>
        <table>
          <tr>
            <td class="taraf"><b>Satıcı</b><xsl:apply-templates select="cac:AccountingSupplierParty/cac:Party"/></td>
            <td class="taraf">
              <h2>FATURA</h2>
              <div>Senaryo: <xsl:value-of select="cbc:ProfileID"/></div>
              <div>Tip: <xsl:value-of select="cbc:InvoiceTypeCode"/></div>
              <div>Fatura No: <xsl:value-of select="cbc:ID"/></div>
              <div>Tarih: <xsl:value-of select="cbc:IssueDate"/>&#160;<xsl:value-of select="cbc:IssueTime"/></div>
              <div>ETTN: <xsl:value-of select="cbc:UUID"/></div>
            </td>
          </tr>
          <tr><td colspan="2"><b>Alıcı</b><xsl:apply-templates select="cac:AccountingCustomerParty/cac:Party"/></td></tr>
        </table>
        <br/>
        <table>
          <tr><th>Sıra</th><th>Mal / Hizmet</th><th>Miktar</th><th>Birim Fiyat</th><th>KDV %</th><th>KDV Tutarı</th><th>Tutar</th></tr>
          <xsl:for-each select="cac:InvoiceLine">
            <tr>
              <td><xsl:value-of select="cbc:ID"/></td>
              <td><xsl:value-of select="cac:Item/cbc:Name"/></td>
              <td class="sayi"><xsl:value-of select="cbc:InvoicedQuantity"/></td>
              <td class="sayi"><xsl:value-of select="cac:Price/cbc:PriceAmount"/></td>
              <td class="sayi"><xsl:value-of select="cac:TaxTotal/cac:TaxSubtotal/cbc:Percent"/></td>
              <td class="sayi"><xsl:value-of select="cac:TaxTotal/cbc:TaxAmount"/></td>
              <td class="sayi"><xsl:value-of select="cbc:LineExtensionAmount"/></td>
            </tr>
          </xsl:for-each>
        </table>
        <br/>
        <table style="width: 50%; margin-left: 50%">
          <tr><td>Mal Hizmet Toplam</td><td class="sayi"><xsl:value-of select="cac:LegalMonetaryTotal/cbc:LineExtensionAmount"/></td></tr>
          <tr><td>Toplam İskonto</td><td class="sayi"><xsl:value-of select="cac:LegalMonetaryTotal/cbc:AllowanceTotalAmount"/></td></tr>
          <xsl:for-each select="cac:TaxTotal/cac:TaxSubtotal">
            <tr><td>KDV (%<xsl:value-of select="cbc:Percent"/>) Matrah <xsl:value-of select="cbc:TaxableAmount"/></td><td class="sayi"><xsl:value-of select="cbc:TaxAmount"/></td></tr>
          </xsl:for-each>
          <tr><td>Vergiler Dahil Toplam</td><td class="sayi"><xsl:value-of select="cac:LegalMonetaryTotal/cbc:TaxInclusiveAmount"/></td></tr>
          <tr><td><b>Ödenecek Tutar</b></td><td class="sayi"><b><xsl:value-of select="cac:LegalMonetaryTotal/cbc:PayableAmount"/>&#160;<xsl:value-of select="cbc:DocumentCurrencyCode"/></b></td></tr>
        </table>
        <p><xsl:value-of select="cbc:Note"/></p>
      </body>
    </html>
  </xsl:template>

  <xsl:template match="cac:Party">
    <div><xsl:value-of select="cac:PartyName/cbc:Name"/></div>
    <div><xsl:value-of select="cac:PostalAddress/cbc:StreetName"/>&#160;<xsl:value-of select="cac:PostalAddress/cbc:CitySubdivisionName"/> / <xsl:value-of select="cac:PostalAddress/cbc:CityName"/></div>
    <div>Vergi Dairesi: <xsl:value-of select="cac:PartyTaxScheme/cac:TaxScheme/cbc:Name"/></div>
    <div><xsl:value-of select="cac:PartyIdentification/cbc:ID/@schemeID"/>: <xsl:value-of select="cac:PartyIdentification/cbc:ID"/></div>
    <div>Tel: <xsl:value-of select="cac:Contact/cbc:Telephone"/> E-Posta: <xsl:value-of select="cac:Contact/cbc:ElectronicMail"/></div>
  </xsl:template>
</xsl:stylesheet>
