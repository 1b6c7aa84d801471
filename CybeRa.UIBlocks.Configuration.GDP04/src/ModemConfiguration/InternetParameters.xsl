<?xml version="1.0" encoding="utf-8"?>
<!-- Schema (XSD) of the Internet access presets read by FGPRSSetting: one row per preset, found by
     the network code (hni = MCC + MNC) of the SIM. -->
<xs:schema id="InternetParameters" xmlns:xs="http://www.w3.org/2001/XMLSchema" xmlns:msdata="urn:schemas-microsoft-com:xml-msdata">
  <xs:element name="InternetParameters" msdata:IsDataSet="true">
    <xs:complexType>
      <xs:choice minOccurs="0" maxOccurs="unbounded">
        <xs:element name="preset">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="rownumber" type="xs:long" />
              <xs:element name="hni" type="xs:string" />
              <xs:element name="operator" type="xs:string" />
              <xs:element name="inet_apn_name" type="xs:string" />
              <xs:element name="inet_apn_user" type="xs:string" />
              <xs:element name="inet_apn_pass" type="xs:string" />
            </xs:sequence>
          </xs:complexType>
        </xs:element>
      </xs:choice>
    </xs:complexType>
  </xs:element>
</xs:schema>
