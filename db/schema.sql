-- PridaRia's MariaDB schema: the tables, the stored procedures named in DBProcedure, and the first
-- admin account and categories that a fresh install needs.
CREATE TABLE tblUser (
    UserID INT AUTO_INCREMENT PRIMARY KEY,
    FirstName VARCHAR(50),
    LastName VARCHAR(50),
    UserName VARCHAR(50) NOT NULL UNIQUE,
    Password VARCHAR(50) NOT NULL,
    Email VARCHAR(100)
);

CREATE TABLE tblCategory (
    CatID INT AUTO_INCREMENT PRIMARY KEY,
    CatName VARCHAR(100) NOT NULL
);

CREATE TABLE tblProduct (
    ProID INT AUTO_INCREMENT PRIMARY KEY,
    CatID INT NOT NULL REFERENCES tblCategory (CatID),
    Title VARCHAR(200),
    Description TEXT,
    Image VARCHAR(200),
    URL VARCHAR(200),
    SortOrder INT
);

CREATE TABLE tblPage (
    PageID INT AUTO_INCREMENT PRIMARY KEY,
    Title VARCHAR(200),
    Description TEXT,
    MetaKeyWords VARCHAR(500),
    MetaDescription VARCHAR(500)
);

INSERT INTO tblUser (FirstName, LastName, UserName, Password, Email)
VALUES ('Site', 'Admin', 'admin', 'admin', 'admin@localhost');
INSERT INTO tblCategory (CatName) VALUES ('Products'), ('Services');

DELIMITER //

CREATE PROCEDURE usp_UserAuthentication(pUserName VARCHAR(50), pPassword VARCHAR(50))
SELECT UserID, FirstName, LastName, Email, Password FROM tblUser
WHERE UserName = pUserName AND Password = pPassword //

CREATE PROCEDURE usp_UpdateAdminPassword(pUserID INT, pPassword VARCHAR(50))
UPDATE tblUser SET Password = pPassword WHERE UserID = pUserID //

CREATE PROCEDURE usp_GetAllCategories()
SELECT CatID, CatName FROM tblCategory ORDER BY CatID //

CREATE PROCEDURE usp_GetProductByID(pProID INT, pCatID INT)
SELECT ProID, CatID, Title, Description, Image, URL, SortOrder FROM tblProduct
WHERE ProID = pProID AND CatID = pCatID //

CREATE PROCEDURE usp_SaveUpdateProduct(pProID INT, pCatID INT, pTitle VARCHAR(200), pDescription TEXT,
    pImage VARCHAR(200), pURL VARCHAR(200), pSortOrder INT)
IF pProID = 0 THEN
    INSERT INTO tblProduct (CatID, Title, Description, Image, URL, SortOrder)
    VALUES (pCatID, pTitle, pDescription, pImage, pURL, pSortOrder);
ELSE
    UPDATE tblProduct SET CatID = pCatID, Title = pTitle, Description = pDescription, Image = pImage,
        URL = pURL, SortOrder = pSortOrder WHERE ProID = pProID;
END IF //

CREATE PROCEDURE usp_GetMaxSortOrder(pCatID INT)
SELECT MAX(SortOrder) FROM tblProduct WHERE CatID = pCatID //

CREATE PROCEDURE usp_GetAllProducts(pCatID INT)
SELECT p.ProID, p.CatID, p.Title, p.Description, p.Image, p.URL, p.SortOrder, c.CatName
FROM tblProduct p JOIN tblCategory c ON c.CatID = p.CatID
WHERE p.CatID = pCatID ORDER BY p.SortOrder //

CREATE PROCEDURE usp_UpdateProductSortOrder(pProID INT, pSortOrder INT)
UPDATE tblProduct SET SortOrder = pSortOrder WHERE ProID = pProID //

CREATE PROCEDURE usp_SaveUpdatePage(pPageID INT, pTitle VARCHAR(200), pDescription TEXT,
    pMetaKeyWords VARCHAR(500), pMetaDescription VARCHAR(500))
IF pPageID = 0 THEN
    INSERT INTO tblPage (Title, Description, MetaKeyWords, MetaDescription)
    VALUES (pTitle, pDescription, pMetaKeyWords, pMetaDescription);
ELSE
    UPDATE tblPage SET Title = pTitle, Description = pDescription, MetaKeyWords = pMetaKeyWords,
        MetaDescription = pMetaDescription WHERE PageID = pPageID;
END IF //

CREATE PROCEDURE usp_GetPageByID(pPageID INT)
SELECT PageID, Title, Description, MetaKeyWords, MetaDescription FROM tblPage WHERE PageID = pPageID //

CREATE PROCEDURE usp_GetAllPages()
SELECT PageID, Title, Description, MetaKeyWords, MetaDescription FROM tblPage ORDER BY PageID //

DELIMITER ;
