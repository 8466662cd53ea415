// The Pluto serial number reply has the same XML as the RS6045 one (root SerialNumber, ConBoxSnr,
// StatorSnr): one class, declared in Telnelin.RS6045.Telegrams (067).
global using SerialNumber = Telnelin.RS6045.Telegrams.TeleSerialNumberRes.XmlDataContent;
