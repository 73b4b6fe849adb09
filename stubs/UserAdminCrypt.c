/*
 * Stand-in for the native UserAdminCrypt library, which cannot be had. It is not the original
 * algorithm: passwords that the real library encrypted do not decrypt here. Written from the
 * callers in User.cs: a reversible cipher over 8-byte blocks (the input is padded, so an empty
 * password still gives output), a key stream seeded from a fixed key and, in the *2 forms, the
 * passphrase, and each output byte chained to the one before. Every function returns the length
 * of its output, or 0 on failure or when the output buffer is too small.
 */
#define BLOCK_SIZE 8

static const char fixed_key[] = "UserAdminCrypt stand-in";

static unsigned int seed(const unsigned char *passphrase, int passsize)
{
    unsigned int hash = 2166136261u;
    const char *key;
    int i;
    for (key = fixed_key; *key; key++)
        hash = (hash ^ (unsigned char)*key) * 16777619u;
    for (i = 0; i < passsize; i++)
        hash = (hash ^ passphrase[i]) * 16777619u;
    return hash;
}

static unsigned char next_key_byte(unsigned int *state)
{
    *state = *state * 1103515245u + 12345u;
    return (unsigned char)(*state >> 16);
}

static int encrypt(unsigned char *out, int size, const unsigned char *in, int length,
                   const unsigned char *passphrase, int passsize)
{
    int padding = BLOCK_SIZE - length % BLOCK_SIZE;
    int total = length + padding;
    unsigned int state = seed(passphrase, passsize);
    unsigned char previous = 0;
    int i;
    if (out == 0 || length < 0 || total > size)
        return 0;
    for (i = 0; i < total; i++) {
        unsigned char plain = i < length ? in[i] : (unsigned char)padding;
        out[i] = previous = (unsigned char)(plain ^ next_key_byte(&state) ^ previous);
    }
    return total;
}

/* Runs the cipher backwards; with out == 0 it only finds the plain length from the padding. */
static int decrypt(unsigned char *out, int size, const unsigned char *in, int length,
                   const unsigned char *passphrase, int passsize)
{
    unsigned int state = seed(passphrase, passsize);
    unsigned char previous = 0, plain = 0;
    int i, plain_length;
    if (in == 0 || length <= 0 || length % BLOCK_SIZE != 0)
        return 0;
    if (out != 0) {
        plain_length = decrypt(0, 0, in, length, passphrase, passsize);
        if (plain_length == 0 || plain_length > size)
            return 0;
    }
    for (i = 0; i < length; i++) {
        plain = (unsigned char)(in[i] ^ next_key_byte(&state) ^ previous);
        previous = in[i];
        if (out != 0 && i < plain_length)
            out[i] = plain;
    }
    if (out != 0)
        return plain_length;
    if (plain == 0 || plain > BLOCK_SIZE)
        return 0;
    return length - plain;
}

int Encrypt(unsigned char *encrypted, int size, const unsigned char *decrypted, int decryptedSize)
{
    return encrypt(encrypted, size, decrypted, decryptedSize, 0, 0);
}

int Decrypt(unsigned char *decrypted, int size, const unsigned char *encrypted, int encryptedSize)
{
    return decrypt(decrypted, size, encrypted, encryptedSize, 0, 0);
}

int Encrypt2(unsigned char *encrypted, int size, const unsigned char *decrypted, int decryptedSize,
             const unsigned char *passphrase, int passsize)
{
    return encrypt(encrypted, size, decrypted, decryptedSize, passphrase, passsize);
}

int Decrypt2(unsigned char *decrypted, int size, const unsigned char *encrypted, int encryptedSize,
             const unsigned char *passphrase, int passsize)
{
    return decrypt(decrypted, size, encrypted, encryptedSize, passphrase, passsize);
}
