-- Stand-in for the job database that VeriFire Tools writes as an Access file: the tables and
-- columns that the simulator's queries name, in SQLite, and a small sample job.
-- Yes/No columns are BIT, which Mono.Data.Sqlite reads back as Boolean.
-- Make a job file with: sqlite3 Sample.mdb < stubs/JobDatabase.sql
CREATE TABLE Globals (VersionNo REAL);
CREATE TABLE SystemGenData (NetAddress INTEGER, NodeAddress INTEGER, PortID INTEGER, HardwareID INTEGER,
  SystemNormalMessage TEXT, DbRevisionMajor INTEGER, DbRevisionMinor INTEGER);
CREATE TABLE SystemSLCLoopData (NetworkID INTEGER, NodeAddress INTEGER, PortID INTEGER, LoopID INTEGER, InstalledState BIT);
CREATE TABLE DeviceTypeID (TypeID INTEGER, IsDetector BIT, IsInputModule BIT, IsOutputModule BIT, IsFire BIT);
-- DeviceType 1 is a detector, 2 a module, 3 a general zone's label row (LoopSelection 0,
-- DeviceAddress the zone number).
CREATE TABLE SystemDeviceData (NetworkID INTEGER, PortID INTEGER, NodeAddress INTEGER, LoopSelection INTEGER,
  DeviceType INTEGER, DeviceAddress INTEGER, TypeID INTEGER, DeviceLabel TEXT, ExtendedLabel TEXT DEFAULT '');
-- MappedType 3 is a general zone, 4 a special function zone, 5 a releasing zone, 17 a logic zone
-- and 18 a trouble zone; MappedSubAddress is the zone number.
CREATE TABLE DevicePointMappingList (NetworkID INTEGER, PortID INTEGER, NodeAddress INTEGER, LoopSelection INTEGER,
  DeviceType INTEGER, DeviceAddress INTEGER, MappedType INTEGER, MappedSubAddress INTEGER);
CREATE TABLE LogicEquations (NetworkID INTEGER, NodeAddress INTEGER, PortID INTEGER, LogicZone INTEGER,
  LogicEquation TEXT, Comment TEXT);
CREATE TABLE TroubleEquations (NetworkID INTEGER, NodeAddress INTEGER, PortID INTEGER, TroubleZone INTEGER,
  TroubleEquation TEXT, Comment TEXT);

INSERT INTO Globals VALUES (22);
-- Node 0 is the network's own row (HardwareID 255, NodeType.Network), which is not a panel.
INSERT INTO SystemGenData VALUES (0, 0, 0, 255, 'SAMPLE NETWORK', 22, 0);
INSERT INTO SystemGenData VALUES (0, 1, 0, 33, 'SAMPLE JOB PANEL', 22, 0);
INSERT INTO SystemSLCLoopData VALUES (0, 1, 0, 1, 1);
INSERT INTO SystemSLCLoopData VALUES (0, 1, 0, 2, 1);
INSERT INTO SystemSLCLoopData VALUES (0, 1, 0, 3, 0);

INSERT INTO DeviceTypeID VALUES (1, 1, 0, 0, 1); -- smoke detector
INSERT INTO DeviceTypeID VALUES (2, 1, 0, 0, 0); -- non-fire detector
INSERT INTO DeviceTypeID VALUES (3, 0, 1, 0, 1); -- monitor module
INSERT INTO DeviceTypeID VALUES (4, 0, 0, 1, 0); -- control module

INSERT INTO SystemDeviceData VALUES (0, 0, 1, 1, 1, 1, 1, 'LOBBY SMOKE', 'MAIN ENTRANCE');
INSERT INTO SystemDeviceData VALUES (0, 0, 1, 1, 1, 2, 1, 'HALL SMOKE', '');
INSERT INTO SystemDeviceData VALUES (0, 0, 1, 1, 1, 3, 2, 'DUCT DETECTOR', '');
INSERT INTO SystemDeviceData VALUES (0, 0, 1, 1, 2, 1, 3, 'PULL STATION', '');
INSERT INTO SystemDeviceData VALUES (0, 0, 1, 1, 2, 2, 4, 'HORN STROBE', '');
INSERT INTO SystemDeviceData VALUES (0, 0, 1, 1, 2, 3, 4, 'RELEASE SOLENOID', '');
INSERT INTO SystemDeviceData VALUES (0, 0, 1, 1, 2, 4, 4, 'DOOR HOLDER', 'WEST CORRIDOR');
INSERT INTO SystemDeviceData VALUES (0, 0, 1, 1, 2, 5, 4, 'BELL', '');
INSERT INTO SystemDeviceData VALUES (0, 0, 1, 1, 2, 6, 4, 'FAN SHUTDOWN', '');
INSERT INTO SystemDeviceData VALUES (0, 0, 1, 1, 2, 7, 4, 'STROBE', '');
INSERT INTO SystemDeviceData VALUES (0, 0, 1, 2, 1, 1, 1, 'OFFICE SMOKE', '');
INSERT INTO SystemDeviceData VALUES (0, 0, 1, 2, 1, 2, 1, 'STORE SMOKE', '');
INSERT INTO SystemDeviceData VALUES (0, 0, 1, 2, 1, 3, 1, 'LAB SMOKE', '');
INSERT INTO SystemDeviceData VALUES (0, 0, 1, 0, 3, 1, 0, 'FIRST FLOOR', 'NORTH WING');
INSERT INTO SystemDeviceData VALUES (0, 0, 1, 0, 3, 2, 0, 'SECOND FLOOR', '');
INSERT INTO SystemDeviceData VALUES (0, 0, 1, 0, 3, 3, 0, 'PLANT ROOM', '');

INSERT INTO DevicePointMappingList VALUES (0, 0, 1, 1, 1, 1, 3, 1);  -- L1D1: Z1, Z2, R1, ZF1
INSERT INTO DevicePointMappingList VALUES (0, 0, 1, 1, 1, 1, 3, 2);
INSERT INTO DevicePointMappingList VALUES (0, 0, 1, 1, 1, 1, 5, 1);
INSERT INTO DevicePointMappingList VALUES (0, 0, 1, 1, 1, 1, 4, 1);
INSERT INTO DevicePointMappingList VALUES (0, 0, 1, 1, 1, 2, 3, 1);  -- L1D2: Z1
INSERT INTO DevicePointMappingList VALUES (0, 0, 1, 1, 1, 3, 3, 3);  -- L1D3: Z3, Z9 (a zone with no label row)
INSERT INTO DevicePointMappingList VALUES (0, 0, 1, 1, 1, 3, 3, 9);
INSERT INTO DevicePointMappingList VALUES (0, 0, 1, 1, 2, 1, 3, 2);  -- L1M1: Z2
INSERT INTO DevicePointMappingList VALUES (0, 0, 1, 1, 2, 2, 3, 1);  -- L1M2: Z1, ZL1
INSERT INTO DevicePointMappingList VALUES (0, 0, 1, 1, 2, 2, 17, 1);
INSERT INTO DevicePointMappingList VALUES (0, 0, 1, 1, 2, 3, 5, 1);  -- L1M3: R1
INSERT INTO DevicePointMappingList VALUES (0, 0, 1, 1, 2, 4, 3, 1);  -- L1M4: Z1, ZL2, ZT2
INSERT INTO DevicePointMappingList VALUES (0, 0, 1, 1, 2, 4, 17, 2);
INSERT INTO DevicePointMappingList VALUES (0, 0, 1, 1, 2, 4, 18, 2);
INSERT INTO DevicePointMappingList VALUES (0, 0, 1, 1, 2, 5, 3, 0);  -- L1M5: Z0 (general alarm), ZT1
INSERT INTO DevicePointMappingList VALUES (0, 0, 1, 1, 2, 5, 18, 1);
INSERT INTO DevicePointMappingList VALUES (0, 0, 1, 1, 2, 6, 4, 1);  -- L1M6: ZF1, ZL3
INSERT INTO DevicePointMappingList VALUES (0, 0, 1, 1, 2, 6, 17, 3);
INSERT INTO DevicePointMappingList VALUES (0, 0, 1, 1, 2, 7, 3, 4);  -- L1M7: Z4 to Z9
INSERT INTO DevicePointMappingList VALUES (0, 0, 1, 1, 2, 7, 3, 5);
INSERT INTO DevicePointMappingList VALUES (0, 0, 1, 1, 2, 7, 3, 6);
INSERT INTO DevicePointMappingList VALUES (0, 0, 1, 1, 2, 7, 3, 7);
INSERT INTO DevicePointMappingList VALUES (0, 0, 1, 1, 2, 7, 3, 8);
INSERT INTO DevicePointMappingList VALUES (0, 0, 1, 1, 2, 7, 3, 9);
INSERT INTO DevicePointMappingList VALUES (0, 0, 1, 2, 1, 1, 3, 1);  -- L2D1: Z1
INSERT INTO DevicePointMappingList VALUES (0, 0, 1, 2, 1, 2, 3, 2);  -- L2D2: Z2
INSERT INTO DevicePointMappingList VALUES (0, 0, 1, 2, 1, 3, 3, 2);  -- L2D3: Z2

INSERT INTO LogicEquations VALUES (0, 1, 0, 1, 'AND(L1D1,L1D2)', 'Both lobby detectors');
INSERT INTO LogicEquations VALUES (0, 1, 0, 2, 'OR(ZL1,RANGE(L2D1,L2D3))', 'Lobby logic or any loop 2 detector');
INSERT INTO LogicEquations VALUES (0, 1, 0, 3, 'AND(Z1,ZF1)', 'First floor with the fan zone');
INSERT INTO TroubleEquations VALUES (0, 1, 0, 1, 'OR(L1D1,T5)', 'Lobby detector or system trouble 5');
INSERT INTO TroubleEquations VALUES (0, 1, 0, 2, 'AND(ZT1,RANGE(T1,T3))', 'Trouble zone 1 with system troubles 1 to 3');
