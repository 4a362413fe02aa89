# Stand-in for PyTorch, which cannot be installed here: only what the exported train.py and run.py
# call. There is no CUDA device.
from . import multiprocessing


class cuda:
    @staticmethod
    def is_available():
        return False

    @staticmethod
    def get_device_capability():
        return (0, 0)
